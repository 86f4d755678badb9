using System.Collections.Generic;

/// <summary>
/// A visual novel (story) from the visual novel code data. Its scenes come later, from the
/// VisualNovelSceneDataList reply, and are kept in SceneDataList.
/// </summary>
public class VisualNovelData
{
	private JStruct.VisualNovelCodeData.VisualNovelData			m_Data;
	private JStruct.VisualNovelSceneDataList.SceneData[]		m_SceneDataList;

	public VisualNovelData(JStruct.VisualNovelCodeData.VisualNovelData data)
	{
		m_Data = data;
	}

	public int		VisualNovelID	{ get { return m_Data.VisualNovelID; } }
	public int		StartSceneID	{ get { return m_Data.StartSceneID; } }
	public int		CategoryID		{ get { return m_Data.Category; } }
	// Position within the category.
	public int		Order			{ get { return m_Data.Order; } }
	public JStruct.VisualNovelSceneDataList.SceneData[] SceneDataList	{ get { return m_SceneDataList; } set { m_SceneDataList = value; } }

	// Names of the sounds the scenes play (background sounds and effect sounds), each once.
	public List<string> GetSoundList()
	{
		List<string> soundList = new List<string>();
		if (m_SceneDataList == null) return soundList;
		foreach (JStruct.VisualNovelSceneDataList.SceneData scene in m_SceneDataList)
		{
			AddSoundName(soundList, scene.BS);
			if (scene.EL == null) continue;
			foreach (JStruct.VisualNovelSceneDataList.SceneData.SceneEffect effect in scene.EL)	AddSoundName(soundList, effect.SN);
		}
		return soundList;
	}

	private static void AddSoundName(List<string> soundList, string soundName)
	{
		if (!string.IsNullOrEmpty(soundName) && !soundList.Contains(soundName)) soundList.Add(soundName);
	}
}

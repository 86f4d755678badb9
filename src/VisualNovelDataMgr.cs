using System.Collections.Generic;

/// <summary>
/// Holds the visual novel code data (categories, stories, characters, NPCs) and the story being
/// played: which one, for which quest mission, and the scene to go back to.
/// </summary>
public class VisualNovelDataMgr
{
	#region Fields
	private Dictionary<int, VisualNovelCategoryData>		m_CategoryDataDict		= new Dictionary<int, VisualNovelCategoryData>();
	private Dictionary<int, VisualNovelData>				m_VisualNovelDataDict	= new Dictionary<int, VisualNovelData>();
	private Dictionary<int, VisualNovelCharData>			m_CharacterDataDict		= new Dictionary<int, VisualNovelCharData>();
	private Dictionary<int, VisualNovelNPCData>				m_NPCDataDict			= new Dictionary<int, VisualNovelNPCData>();
	// Category ID -> its stories in Order.
	private Dictionary<int, List<VisualNovelData>>			m_CategoryVNDict		= new Dictionary<int, List<VisualNovelData>>();
	private VisualNovelData									m_CurrVisualNovelData	= null;
	private UserQuestData									m_CurrUserQuestData		= null;
	private GLEnum.SceneType								m_ReturnSceneType		= GLEnum.SceneType.None;
	private bool											m_CurrVisualNovelLogEnd	= false;
	#endregion

	#region Properties
	public VisualNovelData		CurrVisualNovelData		{ get { return m_CurrVisualNovelData; } }
	#endregion

	public void Clear()
	{
		m_CategoryDataDict.Clear();
		m_VisualNovelDataDict.Clear();
		m_CharacterDataDict.Clear();
		m_NPCDataDict.Clear();
		m_CategoryVNDict.Clear();
	}

	// A repeated ID keeps the first entry.
	public void AddCategoryData(VisualNovelCategoryData data)	{ if (!m_CategoryDataDict.ContainsKey(data.CategoryID)) m_CategoryDataDict.Add(data.CategoryID, data); }
	public void AddVisualNovelData(VisualNovelData data)		{ if (!m_VisualNovelDataDict.ContainsKey(data.VisualNovelID)) m_VisualNovelDataDict.Add(data.VisualNovelID, data); }
	public void AddCharacterData(VisualNovelCharData data)		{ if (!m_CharacterDataDict.ContainsKey(data.ID)) m_CharacterDataDict.Add(data.ID, data); }
	public void AddNPCData(VisualNovelNPCData data)				{ if (!m_NPCDataDict.ContainsKey(data.NPCID)) m_NPCDataDict.Add(data.NPCID, data); }

	public VisualNovelData GetVisualNovelData(int visualNovelID)
	{
		VisualNovelData data = null;
		m_VisualNovelDataDict.TryGetValue(visualNovelID, out data);
		return data;
	}

	// Groups the stories by category, each group in Order; run after all rows are added.
	public void CreatCategoryVNNoData()
	{
		m_CategoryVNDict.Clear();
		foreach (VisualNovelCategoryData categoryData in m_CategoryDataDict.Values)
			m_CategoryVNDict.Add(categoryData.CategoryID, new List<VisualNovelData>());
		foreach (VisualNovelData data in m_VisualNovelDataDict.Values)
		{
			if (m_CategoryVNDict.ContainsKey(data.CategoryID)) m_CategoryVNDict[data.CategoryID].Add(data);
		}
		foreach (List<VisualNovelData> dataList in m_CategoryVNDict.Values)
			dataList.Sort((a, b) => a.Order.CompareTo(b.Order));
	}

	// Number of stories in the category; 0 for an unknown category.
	public int GetCategoryCount(int categoryID)
	{
		List<VisualNovelData> dataList = null;
		return m_CategoryVNDict.TryGetValue(categoryID, out dataList) ? dataList.Count : 0;
	}

	// The main quest chapter the mission belongs to: the one with the largest start mission not
	// above missionID, or null when the mission comes before every chapter.
	public VisualNovelCategoryData GetLastMainQuestCategoryData(int missionID)
	{
		VisualNovelCategoryData lastData = null;
		foreach (VisualNovelCategoryData data in m_CategoryDataDict.Values)
		{
			if (data.IsMainQuest && data.MissionID <= missionID && (lastData == null || lastData.MissionID < data.MissionID))
				lastData = data;
		}
		return lastData;
	}

	// The category's stories that the given quest missions have played, in Order.
	public List<VisualNovelReplayData.ReplayData> VisualNovelReplayDataList(VisualNovelCategoryData categoryData, List<UserQuestData> userQuestList)
	{
		List<VisualNovelReplayData.ReplayData> replayList = new List<VisualNovelReplayData.ReplayData>();
		List<VisualNovelData> dataList = null;
		if (categoryData == null || userQuestList == null || !m_CategoryVNDict.TryGetValue(categoryData.CategoryID, out dataList)) return replayList;
		foreach (VisualNovelData data in dataList)
		{
			UserQuestData questData = userQuestList.Find(q => q.MissionData != null && q.MissionData.VisualNovelID == data.VisualNovelID);
			if (questData != null) replayList.Add(new VisualNovelReplayData.ReplayData(data, questData));
		}
		return replayList;
	}

	// Chooses the story to play next, the mission it belongs to and the scene to return to.
	public void SetCurrVisualNovel(int visualNovelID, UserQuestData userQuestData, GLEnum.SceneType returnSceneType)
	{
		m_CurrVisualNovelData	= GetVisualNovelData(visualNovelID);
		m_CurrUserQuestData		= userQuestData;
		m_ReturnSceneType		= returnSceneType;
	}

	// Reads the VisualNovelLogList reply: the scenes of the story the user has played
	// ("VisualNovelLogList"); an entry with "EndFlag" set means
	// the story was played to its end.
	public void ExtractVisualNovelLogList(int visualNovelID, Dictionary<string, object> dataDict)
	{
		m_CurrVisualNovelLogEnd = false;
		foreach (Dictionary<string, object> logData in JsonUtil.GetListValue(dataDict, "VisualNovelLogList"))
		{
			if (JsonUtil.GetIntValue(logData, "EndFlag") > 0) m_CurrVisualNovelLogEnd = true;
		}
	}

	// True when the last log read ended its story.
	public bool HasCurrVisualNovelLogEnd()
	{
		return m_CurrVisualNovelLogEnd;
	}
}

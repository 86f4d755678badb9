/// <summary>
/// A visual novel category (chapter); main quest chapters start at their MissionID.
/// </summary>
public class VisualNovelCategoryData
{
	private JStruct.VisualNovelCodeData.Category m_Data;

	public VisualNovelCategoryData(JStruct.VisualNovelCodeData.Category data)
	{
		m_Data = data;
	}

	public int		CategoryID		{ get { return m_Data.CategoryID; } }
	public bool		IsMainQuest		{ get { return m_Data.MainQuestFlag > 0; } }
	public int		MissionID		{ get { return m_Data.MissionID; } }
}

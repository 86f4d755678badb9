/// <summary>
/// A visual novel NPC: its ID and name.
/// </summary>
public class VisualNovelNPCData
{
	private JStruct.VisualNovelCodeData.NPC m_Data;

	public VisualNovelNPCData(JStruct.VisualNovelCodeData.NPC data)
	{
		m_Data = data;
	}

	public int		NPCID	{ get { return m_Data.NPCID; } }
}

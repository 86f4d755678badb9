/// <summary>
/// Shrine exploration tier from the building code data, keyed by the hellgate building level.
/// </summary>
public class ShrineExplorationData
{
	private JStruct.BuildingCodeData.ShrineExplorationData m_Data;

	public ShrineExplorationData(JStruct.BuildingCodeData.ShrineExplorationData data)
	{
		m_Data = data;
	}

	public int		HellgateBuildingLevel	{ get { return m_Data.HellgateBuildingLevel; } }
}

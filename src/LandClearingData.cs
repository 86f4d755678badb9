//=====================================================================================================================
// Gold cost of clearing (instantly finishing) one building level on a territory land; see DM.GetLandClearingData.
//=====================================================================================================================
public class LandClearingData
{
	private int		m_GoldCost;

	public LandClearingData(BuildingData.LevelData levelData)
	{
		m_GoldCost				= levelData.ReqGold;
	}

	public int		GoldCost	{ get { return m_GoldCost; } }
}

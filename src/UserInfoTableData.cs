//=====================================================================================================================
// What the user can pay for clearing tasks at once: the live gold of the current territory; see DM.GetUserInfoTableData.
//=====================================================================================================================
public class UserInfoTableData
{
	private long	m_ClearCost;

	public UserInfoTableData(TerritoryData territoryData)
	{
		m_ClearCost				= territoryData.UIGoldCount;
	}

	public long		ClearCost	{ get { return m_ClearCost; } }
}

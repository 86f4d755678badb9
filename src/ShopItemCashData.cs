/// <summary>
/// Store product (cash item) definition from the shop item code data.
/// </summary>
public class ShopItemCashData
{
	/// <summary>
	/// The wrapped code-data entry; every property below reads from it at call time.
	/// </summary>
	private JStruct.ShopItemCodeData.ShopItemCashData m_Data;

	public ShopItemCashData(JStruct.ShopItemCodeData.ShopItemCashData data)
	{
		m_Data = data;
	}

	public int					ID					{ get { return m_Data.ShopItemID; } }
	public int					GroupID				{ get { return m_Data.ItemGroupID; } }
	public GLEnum.MarketType	MarketType			{ get { return m_Data.MarketType; } }
	public GLEnum.ProductType	ProductType			{ get { return m_Data.ProductType; } }
	public string				BundleIdentifier	{ get { return m_Data.BundleIdentifier; } }
	public string				MarketItemID		{ get { return m_Data.MarketItemID; } }
	/// <summary>
	/// Shown when ShowFlag is above zero; 0 or any negative value hides the item.
	/// </summary>
	public bool					IsItemShow			{ get { return m_Data.ShowFlag > 0; } }
}

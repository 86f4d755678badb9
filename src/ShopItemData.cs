/// <summary>
/// Shop item definition from the shop item code data (items bought with diamonds, free items and
/// the rest; store products are ShopItemCashData).
/// </summary>
public class ShopItemData : System.IComparable<ShopItemData>
{
	private JStruct.ShopItemCodeData.ShopItemData m_Data;

	public ShopItemData(JStruct.ShopItemCodeData.ShopItemData data)
	{
		m_Data = data;
	}

	public int						ID			{ get { return m_Data.ShopItemID; } }
	public GLEnum.ShopItemCategory	Category	{ get { return m_Data.ItemCategory; } }
	public GLEnum.ShopItemType		ItemType	{ get { return m_Data.ItemType; } }
	public GLEnum.ShopItemPayType	PayType		{ get { return m_Data.PayType; } }

	public int CompareTo(ShopItemData other)
	{
		return ID.CompareTo(other.ID);
	}
}

//=====================================================================================================================
// Purchase helper for cash shop items.
//=====================================================================================================================
public class BuyItemManager
{
	private static BuyItemManager m_Instance = null;
	public static BuyItemManager Inst
	{
		get
		{
			if (m_Instance == null) m_Instance = new BuyItemManager();
			return m_Instance;
		}
	}

	/// <summary>
	/// Store prices would replace the code data price here; no store reports local prices in this
	/// build, so the item is returned as it is.
	/// </summary>
	public ShopItemCashData UpdateLocalPriceData(ShopItemCashData data)
	{
		return data;
	}
}

// Stand-in for the game server's shop and in-app purchase requests (not rebuilt): items, prices and store products from the seed's shop table.
using System.Collections.Generic;

public partial class GameServer
{
	private int m_LastShopID = 60000;
	// Store orders already granted (by protocol, so by store): a receipt counts once.
	private readonly HashSet<string> m_GrantedOrders = new HashSet<string>();
	// Cash shop items a granted receipt paid for, each given once through 1800-1803.
	private List<object> m_PaidCashItems = new List<object>();

	private static Dictionary<string, object> FindIn(object list, string idKey, object id)
	{
		return (Dictionary<string, object>)((List<object>)list).Find(entry => Equals(Dict(entry)[idKey], id));
	}

	private Dictionary<string, object> ShopTable
	{
		get { return Dict(Dict(State["CodeData"])["1107"]); }
	}

	/// <summary>
	/// Pays for all the items in diamonds (Cash items are paid at the store) and grants them, or
	/// none: BuyItemResCode 0, 1 for an unknown item, 2 for too few diamonds or a Cash item no
	/// granted receipt paid for. The reply carries the state a purchase changes.
	/// </summary>
	private bool Buy(List<object> shopItemIDs, Dictionary<string, object> reply)
	{
		List<Dictionary<string, object>> items = new List<Dictionary<string, object>>();
		List<object> paidCashItems = new List<object>(m_PaidCashItems);
		long price = 0;
		int resCode = 0;
		foreach (object shopItemID in shopItemIDs)
		{
			Dictionary<string, object> item = FindIn(ShopTable["ShopItemDataList"], "ShopItemID", shopItemID);
			if (item == null) { resCode = 1; break; }
			items.Add(item);
			if (JsonUtil.GetIntValue(item, "PayType") == (int)GLEnum.ShopItemPayType.Diamond) price += JsonUtil.GetLongValue(item, "PayCount");
			if (JsonUtil.GetIntValue(item, "PayType") == (int)GLEnum.ShopItemPayType.Cash && !paidCashItems.Remove(item["ShopItemID"])) { resCode = 2; break; }
		}
		if (resCode == 0 && (long)Player["DiamondCount"] < price) resCode = 2;
		reply["BuyItemResCode"] = resCode;
		reply["QuestID"] = -1;
		if (resCode == 0)
		{
			Player["DiamondCount"] = (long)Player["DiamondCount"] - price;
			m_PaidCashItems = paidCashItems;
			items.ForEach(item => Grant(item, reply));
		}
		AddPurchaseState(reply);
		return resCode == 0;
	}

	/// <summary>
	/// Gold to Iron items add to the territory's stock, timed items go to ItemUsingList, a package
	/// grants its PackageItemIDList (ItemBuyList), a premium quest orders quest ItemVariable1.
	/// </summary>
	private void Grant(Dictionary<string, object> item, Dictionary<string, object> reply)
	{
		GLEnum.ShopItemType itemType = (GLEnum.ShopItemType)JsonUtil.GetIntValue(item, "ItemType");
		if (itemType >= GLEnum.ShopItemType.Gold && itemType <= GLEnum.ShopItemType.Iron)
			Territory[itemType + "Count"] = JsonUtil.GetDoubleValue(Territory, itemType + "Count") + JsonUtil.GetDoubleValue(item, "ItemCount");
		if (JsonUtil.GetLongValue(item, "DurationTime") > 0)
			((List<object>)Territory["ItemUsingList"]).Add(new Dictionary<string, object> { { "ItemUsingID", ++m_LastShopID }, { "ShopItemID", item["ShopItemID"] },
				{ "ItemCount", item["ItemCount"] }, { "UsingStartTime", Now }, { "DurationTime", item["DurationTime"] } });
		if (item.ContainsKey("PackageItemIDList"))
		{
			reply["ItemBuyList"] = item["PackageItemIDList"];
			foreach (object shopItemID in (List<object>)item["PackageItemIDList"])
				Grant(FindIn(ShopTable["ShopItemDataList"], "ShopItemID", shopItemID), reply);
		}
		if (itemType == GLEnum.ShopItemType.PremiumQuest)
		{
			object questID = JsonUtil.GetLongValue(item, "ItemVariable1");
			Dictionary<string, object> quest = new Dictionary<string, object> { { "QuestID", questID },
				{ "MissionID", Dict(((List<object>)FindIn(Dict(Dict(State["CodeData"])["1106"])["QuestDataList"], "QuestID", questID)["MissionDataList"])[0])["MissionID"] },
				{ "ProgressType", (int)GLEnum.QuestProgressType.Ordered }, { "OrderedID", ++m_LastShopID }, { "MissionStartTime", Now } };
			((List<object>)Player["QuestList"]).Add(quest);
			AddEntry(reply, quest);
		}
	}

	private void AddPurchaseState(Dictionary<string, object> reply)
	{
		reply["DiamondCount"] = Player["DiamondCount"];
		reply["VIPPoint"] = Player["VIPPoint"];
		reply["ItemUsingList"] = Territory["ItemUsingList"];
		reply["ItemHideList"] = Territory["ItemHideList"];
		reply["TotalTradeGoldCount"] = Territory["TotalTradeGoldCount"];
		AddResources(reply);
	}

	[Protocol(1800)]	// BuyShopItem
	[Protocol(1802)]	// BuyShopItemPackage
	private void BuyShopItem(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Buy(new List<object> { request["ShopItemID"] }, reply);
	}

	[Protocol(1801)]
	private void BuyShopItemList(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Buy((List<object>)request["ShopItemIDList"], reply);
	}

	/// <summary>
	/// A hero item draws hero ItemVariable1 into the territory's heroes, at the hero table's level
	/// and hit points; the reply names every state group it refreshes.
	/// </summary>
	[Protocol(1803)]
	private void BuyShopHeroItem(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		if (!Buy(new List<object> { request["ShopItemID"] }, reply)) return;
		reply["KeyGroupList"] = new List<object> { "ShopItem", "TerrResource", "Quest", "UserInfo", "RandomHero", "UserVIPEffect", "TerrArmUnit", "Message" };
		reply["HeroID"] = JsonUtil.GetLongValue(FindIn(ShopTable["ShopItemDataList"], "ShopItemID", request["ShopItemID"]), "ItemVariable1");
		Dictionary<string, object> hero = EntryOf(Dict(Dict(State["CodeData"])["1102"])["HeroUnitDataList"], "HeroID", reply["HeroID"]);
		((List<object>)Territory["TerritoryHeroList"]).Add(new Dictionary<string, object> { { "HeroID", reply["HeroID"] }, { "HiredID", ++m_LastShopID },
			{ "TerritoryID", Territory["TerritoryID"] }, { "HiredSection", 0 }, { "HiredTime", Now }, { "Level", hero["Level"] }, { "ExpPoint", 0 },
			{ "HitPoint", hero["HitPoint"] }, { "SkillList", new List<object>() } });
		reply["UserVIPEffectList"] = new List<object>();
		reply["ArmUnitList"] = Territory["ArmUnitList"];
		List<object> totalList = new List<object>();
		foreach (Dictionary<string, object> unit in (List<object>)Territory["ArmUnitList"])
			totalList.Add(new Dictionary<string, object> { { "UnitType", unit["UnitType"] }, { "TotalUnitCount", unit["UnitCount"] } });
		reply["TotalArmUnitList"] = totalList;
	}

	/// <summary>
	/// A store receipt grants its product's diamonds (with bonus) and VIP points once, and pays for
	/// the Cash shop item its ItemGroupID names: BuyItemResCode
	/// 0, 1 for an order granted before, 2 for an unknown product, no order or a state other than
	/// purchased (StoreKit's Purchased, 0 for the others).
	/// </summary>
	[Protocol(1811)]	// Google
	[Protocol(1812)]	// Facebook
	[Protocol(1813)]	// Apple
	[Protocol(1814)]	// OneStore
	[Protocol(1815)]	// Amazon
	private void BuyInAppItem(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Dictionary<string, object> product = FindIn(ShopTable["ShopItemCashDataList"], "MarketItemID", request["ProductID"]);
		string orderID = JsonUtil.GetStringValue(request, "OrderID");
		int purchased = JsonUtil.GetIntValue(request, "ProtocolID") == 1813 ? (int)Prime31.StoreKitTransactionState.Purchased : 0;
		int resCode = (product == null || orderID == string.Empty || JsonUtil.GetIntValue(request, "PurchaseState") != purchased) ? 2 : m_GrantedOrders.Add(request["ProtocolID"] + orderID) ? 0 : 1;
		if (resCode == 0)
		{
			Player["DiamondCount"] = (long)Player["DiamondCount"] + JsonUtil.GetLongValue(product, "ItemCount") + JsonUtil.GetLongValue(product, "BonusItemCount");
			Player["VIPPoint"] = (long)Player["VIPPoint"] + JsonUtil.GetLongValue(product, "VIPPoint");
			Dictionary<string, object> cashItem = FindIn(ShopTable["ShopItemDataList"], "ShopItemID", product["ItemGroupID"]);
			if (cashItem != null && JsonUtil.GetIntValue(cashItem, "PayType") == (int)GLEnum.ShopItemPayType.Cash) m_PaidCashItems.Add(cashItem["ShopItemID"]);
			// The first-purchase offer is hidden once any store purchase is made.
			object diaDoubleID = FindIn(ShopTable["ShopItemDataList"], "ItemType", (long)GLEnum.ShopItemType.DiaDouble)["ShopItemID"];
			if (!((List<object>)Territory["ItemHideList"]).Contains(diaDoubleID)) ((List<object>)Territory["ItemHideList"]).Add(diaDoubleID);
		}
		reply["BuyItemResCode"] = resCode;
		AddPurchaseState(reply);
	}
}

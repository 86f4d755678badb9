/*
 * Each static method pulls one named list out of a server reply dictionary with
 * JsonUtil.GetListValue and turns every entry into a record on the given TerritoryData or
 * TerritoryHeroData. Most entries are dictionaries read field by field through the key constants.
 * Time strings go through GL.Inst.TimeMgr.ParseExact, and ids for shop items and hero items are
 * looked up in DM.Inst code data. Two methods clear their target before adding: the hero's
 * equipment and the current territory's gained items.
 */
using System.Collections.Generic;

//=====================================================================================================================
// Reads the territory lists of a server reply into a TerritoryData (or one of its heroes). The extractors in
// DM.TerritoryDataExtractor clear the lists first; these only add.
//=====================================================================================================================
public class TerritoryDataSerializer
{
	/// <summary>
	/// These are the exact key strings the reply uses. Several are shared between lists: UnitType
	/// and UnitCount serve both the arm and injured lists, HiredID serves dispatch and healing, and
	/// ItemID serves gained, storage and hero items.
	/// </summary>
	private const string KEY_ARMUNITLIST			= "ArmUnitList";
	private const string KEY_ARMUNITINJUREDLIST		= "ArmUnitInjuredList";
	private const string KEY_TOTALARMUNITLIST		= "TotalArmUnitList";
	private const string KEY_UNITTYPE				= "UnitType";
	private const string KEY_UNITCOUNT				= "UnitCount";
	private const string KEY_TOTALUNITCOUNT			= "TotalUnitCount";
	private const string KEY_HEROLIST				= "TerritoryHeroList";
	private const string KEY_HEROID					= "HeroID";
	private const string KEY_HIREDID				= "HiredID";
	private const string KEY_DISPATCHLIST			= "DispatchHeroList";
	private const string KEY_DISPATCHID				= "DispatchID";
	private const string KEY_HEALINGLIST			= "HeroHealingList";
	private const string KEY_HEALINGSTARTTIME		= "HealingStartTime";
	private const string KEY_HEALINGREQTIME			= "HealingReqTime";
	private const string KEY_TRADELIST				= "NeighborTradeList";
	private const string KEY_TERRITORYID			= "TerritoryID";
	private const string KEY_TRADESTARTTIME			= "TradeStartTime";
	private const string KEY_TRADEREQTIME			= "TradeReqTime";
	private const string KEY_ITEMUSINGLIST			= "ItemUsingList";
	private const string KEY_ITEMUSINGID			= "ItemUsingID";
	private const string KEY_SHOPITEMID				= "ShopItemID";
	private const string KEY_ITEMCOUNT				= "ItemCount";
	private const string KEY_USINGSTARTTIME			= "UsingStartTime";
	private const string KEY_DURATIONTIME			= "DurationTime";
	private const string KEY_ITEMHIDELIST			= "ItemHideList";
	private const string KEY_ITEMGAINEDLIST			= "ItemGainedList";
	private const string KEY_ITEMGAINEDID			= "ItemGainedID";
	private const string KEY_ITEMSTORAGELIST		= "ItemStorageList";
	private const string KEY_ITEMSTORAGEID			= "ItemStorageID";
	private const string KEY_ITEMID					= "ItemID";
	private const string KEY_HEROITEMLIST			= "HeroItemList";
	private const string KEY_SLOTID				= "SlotID";

	#region Arm units
	public static void JsonDeserializeArmUnitData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		// foreach casts each entry to a dictionary, so an entry of any other type throws
		// InvalidCastException. The unit count is read as a long and handed to AddArmUnitCount
		// keyed by the int unit type.
		foreach (Dictionary<string, object> jUnit in JsonUtil.GetListValue(dataDict, KEY_ARMUNITLIST))
		{	territoryData.AddArmUnitCount(JsonUtil.GetIntValue(jUnit, KEY_UNITTYPE), JsonUtil.GetLongValue(jUnit, KEY_UNITCOUNT));	}
	}
	public static void JsonDeserializeArmUnitInjuredData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		// This is the same entry shape as the arm list, but the counts go to the injured tally
		// rather than the healthy one.
		foreach (Dictionary<string, object> jUnit in JsonUtil.GetListValue(dataDict, KEY_ARMUNITINJUREDLIST))
		{	territoryData.AddArmUnitInjuredCount(JsonUtil.GetIntValue(jUnit, KEY_UNITTYPE), JsonUtil.GetLongValue(jUnit, KEY_UNITCOUNT));	}
	}
	/// <summary>
	/// The user's total of each unit type over all territories.
	/// </summary>
	public static void JsonDeserializeTotalArmUnitData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		// Unlike the two lists above, the count comes from TotalUnitCount rather than UnitCount
		// and goes through UpdateTotalArmUnitDataCount rather than an Add call.
		foreach (Dictionary<string, object> jUnit in JsonUtil.GetListValue(dataDict, KEY_TOTALARMUNITLIST))
		{	territoryData.UpdateTotalArmUnitDataCount(JsonUtil.GetIntValue(jUnit, KEY_UNITTYPE), JsonUtil.GetLongValue(jUnit, KEY_TOTALUNITCOUNT));	}
	}
	#endregion

	#region Heroes
	/// <summary>
	/// Each entry has the keys of a hero hire reply plus HeroID. The list is always the current
	/// territory's, so each entry is read as that territory's hire.
	/// </summary>
	public static void JsonDeserializeTerritoryHeroData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		// The whole entry dictionary is passed to DM.TerritoryDataExtractor.HireTerritoryHero,
		// which reads the hire keys itself. Here only HeroID is pulled out, and territoryData is
		// not touched.
		foreach (Dictionary<string, object> jHero in JsonUtil.GetListValue(dataDict, KEY_HEROLIST))
		{	DM.TerritoryDataExtractor.HireTerritoryHero(JsonUtil.GetIntValue(jHero, KEY_HEROID), jHero);	}
	}
	public static void JsonDeserializeDispatchHeroData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		foreach (Dictionary<string, object> jDispatch in JsonUtil.GetListValue(dataDict, KEY_DISPATCHLIST))
		{
			// A new record is built per entry, so no two added dispatches share one object.
			DispatchHeroData data								= new DispatchHeroData();
			data.DispatchID										= JsonUtil.GetLongValue(jDispatch, KEY_DISPATCHID);
			data.HiredID										= JsonUtil.GetLongValue(jDispatch, KEY_HIREDID);
			territoryData.AddDispatchData(data);
		}
	}
	public static void JsonDeserializeHeroHealingData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		foreach (Dictionary<string, object> jHealing in JsonUtil.GetListValue(dataDict, KEY_HEALINGLIST))
		{
			TerritoryData.HeroHealingData data					= new TerritoryData.HeroHealingData();
			data.HiredID										= JsonUtil.GetLongValue(jHealing, KEY_HIREDID);
			// The start time arrives as a string and is parsed, while HealingReqTime is stored as
			// the raw long from the reply with no conversion.
			data.HealingStartTime								= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(jHealing, KEY_HEALINGSTARTTIME));
			data.HealingReqTime									= JsonUtil.GetLongValue(jHealing, KEY_HEALINGREQTIME);
			territoryData.AddHeroHealingData(data);
		}
	}
	/// <summary>
	/// Items the hero wears (HeroItemList: SlotID, ItemID); the hero's equipment is replaced.
	/// </summary>
	public static void JsonDeserializeTerritoryHeroItemData(Dictionary<string, object> dataDict, TerritoryHeroData heroData)
	{
		// Clearing first makes the reply the whole equipment set, so an empty list leaves the hero
		// with nothing equipped. SetEquipItemData writes by slot, so if a slot repeats, the later
		// entry wins. An id unknown to DM.Inst.GetHeroItemData stores a null that
		// GetItemEffectValue skips.
		heroData.ClearEquipItemData();
		foreach (Dictionary<string, object> jItem in JsonUtil.GetListValue(dataDict, KEY_HEROITEMLIST))
		{	heroData.SetEquipItemData(JsonUtil.GetIntValue(jItem, KEY_SLOTID), DM.Inst.GetHeroItemData(JsonUtil.GetIntValue(jItem, KEY_ITEMID)));	}
	}
	/// <summary>
	/// Items a hero can take on are the gained items of the current territory (the hero's); the
	/// reply's ItemGainedList replaces them.
	/// </summary>
	public static void JsonDeserializeTerritoryHeroInvenItemData(Dictionary<string, object> dataDict, TerritoryHeroData heroData)
	{
		// The items go to the current territory's gained list, not to heroData. The list is
		// cleared here and then refilled by the shared gained-item reader, which only adds.
		TerritoryData cTerritoryData							= DM.Inst.UserInfoData.CurrTerritoryData;
		cTerritoryData.ClearItemGainedData();
		JsonDeserializeGainedItemData(dataDict, cTerritoryData);
	}
	#endregion

	#region Neighbour trade
	public static void JsonDeserializeTradeData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		foreach (Dictionary<string, object> jTrade in JsonUtil.GetListValue(dataDict, KEY_TRADELIST))
		{
			TerritoryData.TradeData data						= new TerritoryData.TradeData();
			data.TerritoryID									= JsonUtil.GetLongValue(jTrade, KEY_TERRITORYID);
			// This is the same pattern as healing: a parsed start string plus a raw long duration,
			// keyed by the neighbour's TerritoryID.
			data.TradeStartTime									= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(jTrade, KEY_TRADESTARTTIME));
			data.TradeReqTime									= JsonUtil.GetLongValue(jTrade, KEY_TRADEREQTIME);
			territoryData.AddNeighborTradeData(data);
		}
	}
	#endregion

	#region Items
	/// <summary>
	/// Shop items in use, read as the purchase replies read them; an unknown shop item id leaves
	/// ShopItemData null.
	/// </summary>
	public static void JsonDeserializeItemUsingData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		foreach (Dictionary<string, object> jItem in JsonUtil.GetListValue(dataDict, KEY_ITEMUSINGLIST))
		{
			TerritoryData.ItemUsingData data					= new TerritoryData.ItemUsingData();
			data.ItemUsingID									= JsonUtil.GetLongValue(jItem, KEY_ITEMUSINGID);
			// The shop item is resolved to its code-data object now, so later readers never need
			// the id.
			data.ShopItemData									= DM.Inst.GetShopItemData(JsonUtil.GetIntValue(jItem, KEY_SHOPITEMID));
			// ItemCount is read as a double, unlike the long and int counts elsewhere in this
			// class.
			data.ItemCount										= JsonUtil.GetDoubleValue(jItem, KEY_ITEMCOUNT);
			data.UsingStartTime									= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(jItem, KEY_USINGSTARTTIME));
			data.DurationTime									= JsonUtil.GetLongValue(jItem, KEY_DURATIONTIME);
			territoryData.AddItemUsingData(data);
		}
	}
	/// <summary>
	/// ItemHideList holds plain shop item ids.
	/// </summary>
	public static void JsonDeserializeItemHideData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		// Entries here are bare values, not dictionaries. Convert.ToInt32 accepts the boxed long
		// or double a JSON parser may give, rounds a double, and throws OverflowException outside
		// the int range.
		foreach (object shopItemID in JsonUtil.GetListValue(dataDict, KEY_ITEMHIDELIST))
		{	territoryData.AddHideItem(System.Convert.ToInt32(shopItemID));	}
	}
	public static void JsonDeserializeGainedItemData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		// This reader is shared with JsonDeserializeTerritoryHeroInvenItemData, which clears the
		// list before calling it.
		foreach (Dictionary<string, object> jItem in JsonUtil.GetListValue(dataDict, KEY_ITEMGAINEDLIST))
		{
			TerritoryData.ItemGainedData data					= new TerritoryData.ItemGainedData();
			data.ItemGainedID									= JsonUtil.GetLongValue(jItem, KEY_ITEMGAINEDID);
			data.ItemID											= JsonUtil.GetIntValue(jItem, KEY_ITEMID);
			territoryData.AddItemGainedData(data);
		}
	}
	public static void JsonDeserializeStorageItemData(Dictionary<string, object> dataDict, TerritoryData territoryData)
	{
		// Storage entries have the same two-field shape as gained items (a long row id plus an int
		// ItemID) but go to a separate list.
		foreach (Dictionary<string, object> jItem in JsonUtil.GetListValue(dataDict, KEY_ITEMSTORAGELIST))
		{
			TerritoryData.ItemStorageData data					= new TerritoryData.ItemStorageData();
			data.ItemStorageID									= JsonUtil.GetLongValue(jItem, KEY_ITEMSTORAGEID);
			data.ItemID											= JsonUtil.GetIntValue(jItem, KEY_ITEMID);
			territoryData.AddItemStorageData(data);
		}
	}
	#endregion
}

using System.Collections.Generic;

/// <summary>
/// Fills DM as the game's protocols do: small code tables through the code data requests and server
/// replies (JSON read by JsonUtil, ' for ") through DM.TerritoryDataExtractor.
/// </summary>
public static class GameData
{
	// Reply-shaped data: long, double, string, List<object>, Dictionary<string, object>.
	public static Dictionary<string, object> D(string json)
	{
		return (Dictionary<string, object>)JsonUtil.Deserialize(json.Replace('\'', '"'));
	}

	// A server time string the given seconds from now.
	public static string At(double seconds)
	{
		return GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ServerTime.AddSeconds(seconds));
	}

	// Effect types: 0-4 Gold/Food/Wood/Iron/All per hour, 5 ResStorageMaxCount, 6 TradeGoods per day,
	// 14-16 Reducing Drill/Research/Building time, 20 IncreasingResGold, 24 IncreasingResAll,
	// 25 IncreasingResStorage, 26 IncreasingTradeGoods, 200-202 secret storage.
	// Buildings: 2 Castle, 3 Farm, 7 Mine, 11 Warehouse (a second Castle row is dropped).
	public static void LoadCodeTables()
	{
		Play.LoadCodeData("1112", "{'FormatDataList':[{'FID':1,'Val':'Farm'},{'FID':2,'Val':'Mine'},{'FID':3,'Val':'Castle'},{'FID':5,'Val':'Spear'},{'FID':6,'Val':'Hero'},{'FID':7,'Val':'Warehouse'}]}",
			"1101", "{'ShrineExplorationDataList':[],'BuildingDataList':["
			+ "{'BuildingType':2,'LandType':0,'MaxLevel':2,'NameFmID':3,'LevelDataList':[" + L(1, 0, 60, "", "{'EffectType':4,'EffectValue':100},{'EffectType':5,'EffectValue':1000}") + "," + L(2, 0, 120, "", "{'EffectType':4,'EffectValue':200},{'EffectType':5,'EffectValue':2000}") + "]},"
			+ "{'BuildingType':3,'LandType':2,'MaxLevel':2,'NameFmID':1,'LevelDataList':[" + L(1, 50, 30, "", "{'EffectType':1,'EffectValue':50}") + "," + L(2, 80, 60, "{'ReqBuildingType':2,'ReqBuildingLevel':2}", "{'EffectType':1,'EffectValue':100}") + "]},"
			+ "{'BuildingType':7,'LandType':3,'MaxLevel':1,'NameFmID':2,'LevelDataList':[" + L(1, 0, 0, "", "") + "]},"
			+ "{'BuildingType':11,'LandType':0,'MaxLevel':2,'NameFmID':7,'LevelDataList':[" + L(1, 0, 10, "", "{'EffectType':25,'EffectValue':0.5},{'EffectType':201,'EffectValue':0.1},{'EffectType':200,'EffectValue':50},{'EffectType':202,'EffectValue':7},{'EffectType':6,'EffectValue':10},{'EffectType':26,'EffectValue':0.5},{'EffectType':16,'EffectValue':0.2},{'EffectType':15,'EffectValue':0.1},{'EffectType':14,'EffectValue':0.3}") + "," + L(2, 0, 10, "", "") + "]},"
			+ "{'BuildingType':2,'LandType':0,'MaxLevel':9,'LevelDataList':[]}]}",
			"1104", "{'TechDataList':[{'TechType':1,'TechCategory':1,'NameFmID':3,'MaxLevel':3,'ReqGold':100,'ResIncRate':0.5,'ReqTime':60,'EffectList':[{'EffectType':24,'EffectValue':0.1}]}]}",
			"1103", "{'ArmSectionDataList':[],'AttackTypeDataList':[],'WeaponDataList':[],'ArmUnitDataList':["
			+ "{'ArmUnitType':3,'ArmSection':1,'DrillBuildingType':1,'DrillReqGold':5},{'ArmUnitType':1,'ArmSection':0,'DrillBuildingType':0,'NameFmID':5,'DrillReqGold':5},{'ArmUnitType':2,'ArmSection':0,'DrillBuildingType':0},{'ArmUnitType':4,'ArmSection':6,'DrillBuildingType':1}]}",
			// Shop items: 10 IncreasingResGold, 11 HiringHeroLineCount, 12 ReducingDrillTime, 13 TempleHeroFreeUpdate.
			"1107", "{'ShopItemCashDataList':[],'ShopItemPeriodDiscountList':[],'ShopItemDataList':[{'ShopItemID':10,'ItemType':203},{'ShopItemID':11,'ItemType':218},{'ShopItemID':12,'ItemType':208},{'ShopItemID':13,'ItemType':220}]}",
			"1110", "{'VIPDataList':[{'VIPID':1,'VIPLevel':1,'VIPPoint':100,'EffectList':[{'EffectType':3,'EffectValue':0.1}]},{'VIPID':2,'VIPLevel':2,'VIPPoint':500}]}",
			// Hero 1: domestic rate 10 x 0.01 + 20 x 0.005 = 0.2; lord skill 1 gives 30 gold an hour; item 1 +0.1 gold.
			"1102", "{'ItemEquipEffectDataList':[],'ItemEnchantDataList':[],"
			+ "'HeroUnitDataList':[{'HeroID':1,'NameFmID':6,'ArmSection':0,'Strength':10,'Charm':20,'Level':5}],"
			+ "'HeroSectionDataList':[{'ArmSection':0,'StatCoefType':6,'StrengthCoef':0.01,'CharmCoef':0.005}],"
			+ "'HeroSkillDataList':[{'SkillID':1,'SkillType':0,'EffectList':[{'EffectType':0,'EffectValue':30}]}],"
			+ "'HeroItemDataList':[{'ItemID':1,'EffectList':[{'EffectType':20,'EffectValue':0.1}]}]}");
	}

	static string L(int level, int gold, int time, string reqBuildings, string effects)
	{
		return "{'Level':" + level + ",'ReqGold':" + gold + ",'ReqTime':" + time + ",'ReqTechList':[],'ReqBuildingList':[" + reqBuildings + "],'EffectList':[" + effects + "]}";
	}

	// One land of the current territory from a land reply.
	public static TerritoryData.LandData Land(int landID, string json)
	{
		DM.TerritoryDataExtractor.ExtractLandData((GLEnum.TerritoryLandIndex)landID, D(json));
		return DM.Inst.UserInfoData.CurrTerritoryData.GetLandData((GLEnum.TerritoryLandIndex)landID);
	}

	// Lets the given seconds of server time pass while the action runs.
	public static void Later(double seconds, System.Action action)
	{
		TimeManager timeMgr = GL.Inst.TimeMgr;
		timeMgr.ServerTime = timeMgr.ServerTime.AddSeconds(seconds);
		try { action(); }
		finally { timeMgr.ServerTime = timeMgr.ServerTime.AddSeconds(-seconds); }
	}

	// A fresh current territory, as SetCurrentTerritory makes one, for the seed's user (no VIP).
	public static TerritoryData NewTerritory()
	{
		TheGame.Start();
		TheGame.ResetServerPlayer();
		LoadCodeTables();
		UserInfoData user = DM.Inst.UserInfoData;
		user.ExtractUserVIPEffectData(D("{}"));
		user.CurrTerritoryData = new TerritoryData();
		user.CurrTerritoryData.TerritoryID = 77;
		return user.CurrTerritoryData;
	}
}

/*
 * Builds a territory from JSON replies passed through the extractor methods and the user info
 * request, then checks the values TerritoryData derives. These are live resource counts with
 * accrual and storage caps, and per-hour and per-day rates scaled by tech, item, VIP and lord
 * bonuses. Storage and time rates are checked too, along with the timed jobs that Update finishes
 * and the callbacks it raises. Each expectation follows from the elapsed seconds and the rates
 * stated in the replies.
 */
using System.Collections.Generic;
using Xunit;
using static GameData;
using TX = DM.TerritoryDataExtractor;

public class TerritoryTests
{
	// A resource reply whose counts were taken an hour (goods and hero drill half a day) ago; storage 1000.
	static void Resources(double gold, double food)
	{
		string h = At(-3600), d = At(-43200);
		// Goods start at 1 with 10 a day and hero drill at 2 with 4 a day, so half a day adds 5
		// and 2.
		TX.ExtractResourceData(D("{'ResStorageCount':1000,'GoldCount':" + gold + ",'GoldCountUpdatedTime':'" + h + "','GoldCountPerHour':100,'FoodCount':" + food + ",'FoodCountUpdatedTime':'" + h
			+ "','FoodCountPerHour':100,'GoodsCount':1,'GoodsCountUpdatedTime':'" + d + "','GoodsCountPerDay':10,'HeroDrillCount':2,'HeroDrillCountUpdatedTime':'" + d + "','HeroDrillCountPerDay':4}"));
	}

	[Fact]
	public void LiveResourcesAreTheSnapshotPlusWhatAccruedUpToStorage()
	{
		TerritoryData t = NewTerritory();
		Land(0, "{'BuildingType':2,'BuildingLevel':1,'BuildingStatus':1}");
		Resources(100, 950);
		// 100 + 100 per hour × 1 hour = 200.
		Assert.Equal(200, t.UIGoldCount);
		// 950 + 100 = 1050, held to the storage of 1000.
		Assert.Equal(1000, t.UIFoodCount);
		Assert.Equal(100, t.GoldCountPerHourFromEffectValue);
	}

	[Fact]
	public void DailyCountsStopAtTheirOwnStorageAndAFullStoreGainsNothing()
	{
		TerritoryData t = NewTerritory();
		Resources(1500, 0);
		t.TradeGoodsStorageCount = 3;
		TheGame.Server.Player["TradeGoodsStoragePlus"] = 1L;
		// Reading the user info picks up TradeGoodsStoragePlus, which raises goods storage from 3
		// to 4.
		Play.Request(GL.Inst.HttpNetMgr.UserInfo);
		t.HeroDrillStorageCount = 100;
		// Goods: 1 + 10 × 0.5 day = 6, capped at 4. Hero drill: 2 + 4 × 0.5 = 4, under its storage
		// of 100.
		Assert.Equal(4, t.UIGoodsCount);
		Assert.Equal(4, t.UIHeroDrillCount);
		// Gold already over the storage of 1000 gains nothing, but it is not cut down either.
		Assert.Equal(1500, t.UIGoldCount);
		t.GoldCount = 10;
		// A GoldCount set directly reads back unchanged, with nothing accrued onto it.
		Assert.Equal(10, t.UIGoldCount);
	}

	[Fact]
	public void PerHourForecastScalesFlatBuffsOnceByEveryRateBonus()
	{
		TerritoryData t = NewTerritory();
		Land(0, "{'BuildingType':2,'BuildingLevel':1,'BuildingStatus':1}");
		Land(1, "{'BuildingType':3,'BuildingLevel':1,'BuildingStatus':1}");
		TX.ExtractTechResearchData(1, D("{'TechLevel':2}"));
		TX.ExtractItemUsingDataList(D("{'ItemUsingList':[{'ItemUsingID':1,'ShopItemID':10,'ItemCount':0.3}]}"));
		TheGame.Server.Player["VIPPoint"] = 100L;
		Play.Request(GL.Inst.HttpNetMgr.UserInfo);
		DM.Inst.UserInfoData.ExtractUserVIPEffectData(D("{'UserVIPEffectList':[{'EffectType':3,'EffectValue':0.05}]}"));
		// (100 all) x (1 + 0.2 tech + 0.3 item + 0.1 VIP + 0.05 user VIP); food adds the farm's 50.
		Assert.Equal(165, t.GoldCountPerHourFromEffectValue, 6);
		// Food's 202.5 is 150 × 1.35, because the 0.3 item bonus counts for gold only.
		Assert.Equal(202.5, t.FoodCountPerHourFromEffectValue, 6);
		// The lord adds its skill (+30 gold), domestic rate (+0.2) and item (+0.1 gold).
		TX.ExtractTerritoryHeroList(D("{'TerritoryHeroList':[{'HeroID':1,'HiredID':11,'SkillList':[{'SkillID':1,'SlotID':0}]}]}"));
		TX.HireLordHero(11, D("{'LordHeroHiredID':11}"));
		TX.ExtractUpdateHeroItemDataList(t.GetLordHero(), D("{'HeroItemList':[{'SlotID':0,'ItemID':1}]}"));
		// Gold: (100 + 30) × (1.65 + 0.2 + 0.1) = 130 × 1.95. Food: 150 × (1.35 + 0.2) = 150 ×
		// 1.55.
		Assert.Equal(130 * 1.95, t.GoldCountPerHourFromEffectValue, 4);
		Assert.Equal(150 * 1.55, t.FoodCountPerHourFromEffectValue, 4);
		t.KingdomLandType = GLEnum.KingdomLandType.Shrine;
		// On shrine land the gold rate is 0, whatever the bonuses.
		Assert.Equal(0, t.GoldCountPerHourFromEffectValue);
	}

	[Fact]
	public void StorageDailyGoodsAndTimeRatesFollowTheBuffs()
	{
		TerritoryData t = NewTerritory();
		Land(0, "{'BuildingType':2,'BuildingLevel':1,'BuildingStatus':1}");
		Land(2, "{'BuildingType':11,'BuildingLevel':1,'BuildingStatus':1}");
		Resources(0, 0);
		TX.ExtractItemUsingDataList(D("{'ItemUsingList':[{'ItemUsingID':1,'ShopItemID':12,'ItemCount':0.1}]}"));
		// These differ from the reply's storage of 1000 and goods of 10 a day, so the effect
		// values are not the snapshot's.
		Assert.Equal(1500, t.ResStorageCountFromEffectValue, 6);
		Assert.Equal(157, t.SecretStorageCount);
		Assert.Equal(150, t.ProtectResStorageCount);
		Assert.Equal(15, t.GoodsCountPerDayFromEffectValue, 6);
		Assert.Equal(0.8, t.BuildingTimeRateFromEffectValue, 6);
		Assert.Equal(0.9, t.ResearchTimeRateFromEffectValue, 6);
		Assert.Equal(0.6, t.ArmUnitDrillTimeRateFromEffectValue, 6);
	}

	[Fact]
	public void UpdateFinishesABuildWhoseTimeIsUpAndTellsTheListeners()
	{
		TerritoryData t = NewTerritory();
		TerritoryData.LandData farm = Land(1, "{'BuildingType':3,'BuildingLevel':1,'BuildingStatus':0,'BuildStartTime':'" + At(-100) + "','BuildReqTime':30}");
		TerritoryData.LandData castle = Land(0, "{'BuildingType':2,'BuildingLevel':1,'BuildingStatus':0,'BuildStartTime':'" + At(0) + "','BuildReqTime':600}");
		List<string> calls = new List<string>();
		t.BuildingCompleteCallBack += () => calls.Add("done");
		t.BuildingCompleteCallBackWithParam += land => calls.Add(land.LandIndex.ToString());
		t.TerritoryBuildingStatusChangedCallBack += () => calls.Add("status");
		farm.SetCompleteCallBack(land => calls.Add("land"));
		// There are two updates, yet each callback fires once: a finished build is not finished
		// again.
		t.Update();
		t.Update();
		// The order is the land's own callback, then the territory's plain and per-land callbacks
		// (Land01 for index 1), then the status change.
		Assert.Equal(new[] { "land", "done", "Land01", "status" }, calls);
		// The farm started 100 s ago and needs 30 s, so it completes at level 2. The castle
		// started now and needs 600 s, so it stays Building.
		Assert.Equal(2, farm.BuildingLevel);
		Assert.Equal(GLEnum.BuildingStatus.Completed, farm.BuildingStatus);
		Assert.Equal(GLEnum.BuildingStatus.Building, castle.BuildingStatus);
	}

	[Fact]
	public void ResearchAndDrillSeenRunningFinishOnceTheirTimeIsUp()
	{
		TerritoryData t = NewTerritory();
		TX.ExtractTechResearchData(1, D("{'TechLevel':1,'ResearchStatus':0,'ResearchStartTime':'" + At(0) + "','ResearchReqTime':60}"));
		TX.ExtractArmUnitDrillData(1, D("{'DrillStatus':0,'DrillCount':20,'DrillStartTime':'" + At(0) + "','DrillReqTime':60,'UnitCount':5}"));
		int researched = 0, troops = 0;
		TechnologyData tech = null;
		t.ResearchCompleteCallBack += () => ++researched;
		t.ResearchCompleteCallBackWithParam += data => tech = data;
		t.ArmUnitCountUpdatedCallBack += () => ++troops;
		t.Update();
		// Research status uses the building status enum. The research started now and needs 60 s,
		// so it is still running.
		Assert.Equal(GLEnum.BuildingStatus.Building, t.GetResearchData(1).ResearchStatus);
		Assert.Equal(5, t.GetArmUnitCount(1));
		// Later(120, …) runs both updates past the 60 s each job needs, and the second update must
		// not count the jobs again.
		Later(120, () => { t.Update(); t.Update(); });
		Assert.Equal((2, 1, 1), (t.GetTechnologyLevel(1), researched, tech.TechType));
		// Units 5 + 20 drilled = 25, the drill count is reset to 0, and there is one troop
		// callback.
		Assert.Equal((25L, 0L, 1), (t.GetArmUnitCount(1), t.GetArmUnitDrillData(1).DrillCount, troops));
	}

	[Fact]
	public void HealingTempleTradeAndItemUseEndWhenTheirTimeIsUp()
	{
		TerritoryData t = NewTerritory();
		string past = At(-100), now = At(0);
		TX.ExtractHeroHealingDataList(D("{'HeroHealingList':[{'HiredID':11,'HealingStartTime':'" + past + "','HealingReqTime':50}]}"));
		TX.ExtractTempleHeroList(D("{'TempleHeroList':[1],'TempleHeroUpdateTime':'" + past + "'}"));
		TX.ExtractNeighborTradeDataList(D("{'NeighborTradeList':[{'TerritoryID':5,'TradeStartTime':'" + past + "','TradeReqTime':50}]}"));
		TX.ExtractItemUsingDataListOnly(D("{'ItemUsingList':[{'ItemUsingID':1,'ShopItemID':10,'ItemCount':0.3,'UsingStartTime':'" + past + "','DurationTime':50},"
			+ "{'ItemUsingID':2,'ShopItemID':10,'ItemCount':0.2,'UsingStartTime':'" + now + "','DurationTime':600},{'ItemUsingID':3,'ShopItemID':10,'ItemCount':0.1}]}"));
		List<string> calls = new List<string>();
		t.HeroHealingDataUpdatedCallBack += () => calls.Add("healing");
		t.TempleHeroUpdatedCallBack += () => calls.Add("temple");
		t.NeighborTradeDataUpdatedCallBack += () => calls.Add("trade");
		t.ItemUsingDataUpdatedCallBack += () => calls.Add("item");
		Assert.Equal(0.3, t.GetItemUsingCount(GLEnum.ShopItemType.IncreasingResGold, true), 6);
		// Healing and trade started 100 s ago and need 50 s, and item 1 lasted 50 s, so all three
		// end. Item 2 runs for 600 s, and item 3 has no times.
		t.Update();
		t.Update();
		// Each listener fires once over the two updates, in this order.
		Assert.Equal(new[] { "healing", "temple", "trade", "item" }, calls);
		Assert.Equal(0.3, t.GetItemUsingCount(GLEnum.ShopItemType.IncreasingResGold, false), 6);
	}
}

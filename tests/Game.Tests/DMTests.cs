/*
 * Tests that feed reply-shaped dictionaries from GameData.D through DM.TerritoryDataExtractor (TX)
 * into a fresh current territory from NewTerritory, then read the results back through
 * TerritoryData getters. Other tests check the rule lookups that LoadCodeTables fills, and DM's
 * file helpers under Application.persistentDataPath. Every test works on the shared DM.Inst and
 * GL.Inst singletons, so each one begins with NewTerritory or TheGame.Start. Inside a test the
 * steps run in order, because later asserts depend on what earlier extract calls left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;
using static GameData;
using TX = DM.TerritoryDataExtractor;

public class DMTests
{
	[Fact]
	public void TheTerritoryReplyStepsFillTheCurrentTerritory()
	{
		TerritoryData t = NewTerritory();
		// TerritoryID 77 matches the ID NewTerritory gives the current territory; the asserts
		// below show the kingdom step then writes KingdomID 3 and AddrX 10 into this registered
		// land.
		KingdomData.LandData myLand = new KingdomData.LandData { TerritoryID = 77, Kingdom = new KingdomData() };
		DM.Inst.UserInfoData.AddUserTerrKLandData(myLand);
		// The steps TerritoryInfo (1201) runs on its reply.
		Dictionary<string, object> r = D("{'KingdomID':3,'KingdomLandID':5,'KingdomLandAddrX':10,'RestrictStartTime':'2026-01-02 03:04:05','ResStorageCount':1000,'GoldCount':40,'HiringHeroLineCount':2,"
			+ "'LandList':[{'LandID':1,'BuildingType':3,'BuildingLevel':1,'BuildingStatus':1}],'ResearchList':[{'TechType':1,'TechLevel':2}],'DrillList':[{'UnitType':1,'DrillCount':20,'UnitCount':5}],"
			+ "'ArmUnitList':[{'UnitType':2,'UnitCount':7}],'TerritoryHeroList':[{'HeroID':1,'HiredID':11,'Level':9}],'TempleHeroList':[1],'ItemUsingList':[{'ItemUsingID':1,'ShopItemID':10,'ItemCount':0.3}],'ItemHideList':[13]}");
		TX.ExtractTerritoryKingdomData(r);
		TX.ExtractRestrictStartTimeData(r);
		TX.ExtractResourceData(r);
		TX.ExtractHiringHeroLineData(r);
		// LandID 1 is cast to Land01, and BuildingType 3 is the Farm row of the loaded code
		// tables.
		foreach (Dictionary<string, object> j in JsonUtil.GetListValue(r, "LandList")) TX.ExtractLandData((GLEnum.TerritoryLandIndex)JsonUtil.GetIntValue(j, "LandID"), j);
		foreach (Dictionary<string, object> j in JsonUtil.GetListValue(r, "ResearchList")) TX.ExtractTechResearchData(JsonUtil.GetIntValue(j, "TechType"), j);
		foreach (Dictionary<string, object> j in JsonUtil.GetListValue(r, "DrillList")) TX.ExtractArmUnitDrillData(JsonUtil.GetIntValue(j, "UnitType"), j);
		// This runs after the drill step, and the asserts show unit 1 at 0 despite the drill
		// reply's UnitCount 5, while unit 2 takes 7 from ArmUnitList.
		TX.ExtractArmUnitData(r);
		TX.ExtractTerritoryHeroList(r);
		TX.ExtractTempleHeroList(r);
		TX.ExtractItemUsingDataList(r);
		// KingdomLandID 5 arrives as the enum value Land05.
		Assert.Equal((3L, GLEnum.KingdomLandIndex.Land05, 3L, 10), (t.KingdomID, t.KingdomLandID, myLand.Kingdom.KingdomID, myLand.AddrX));
		Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), myLand.RestrictStartTime);
		Assert.Equal((40L, 2), (t.UIGoldCount, t.HiringHeroLineCount));
		Assert.Equal(GLEnum.BuildingType.Farm, t.GetLandData(GLEnum.TerritoryLandIndex.Land01).Building.BuildingType);
		Assert.Equal((2, 20L), (t.GetTechnologyLevel(1), t.GetArmUnitDrillData(1).DrillCount));
		Assert.Equal((0L, 7L), (t.GetArmUnitCount(1), t.GetArmUnitCount(2)));
		// Hired ID 11 is the TerritoryHeroList entry with Level 9, which the lord hero then
		// reports.
		TX.HireLordHero(11, D("{'LordHeroHiredID':11}"));
		Assert.Equal(9, t.GetLordHero().Level);
		Assert.Equal(1, t.TempleHeroList[0].ID);
		// ShopItemID 10 is IncreasingResGold in the code tables, and its fractional count 0.3 is
		// kept as a double.
		Assert.Equal(0.3, t.GetItemUsingCount(GLEnum.ShopItemType.IncreasingResGold, false));
		Assert.True(t.IsHideItem(GLEnum.ShopItemType.TempleHeroFreeUpdate));
	}

	[Fact]
	public void ALandIsClearedByTypeNoneAndRemovedAsDestroyed()
	{
		TerritoryData t = NewTerritory();
		// BuildingType -1 leaves no building, even though a level is given.
		Assert.Null(Land(1, "{'BuildingType':-1,'BuildingLevel':1}").Building);
		Land(2, "{'BuildingType':3,'BuildingLevel':2,'BuildingStatus':1}");
		// After removal the land stays in place but is marked Destroy with level 0, so a lookup by
		// Farm finds nothing.
		TX.RemoveLandData(GLEnum.TerritoryLandIndex.Land02, GLEnum.BuildingType.Farm);
		TerritoryData.LandData land = t.GetLandData(GLEnum.TerritoryLandIndex.Land02);
		Assert.Equal((null, GLEnum.BuildingStatus.Destroy, 0), (land.Building, land.BuildingStatus, land.BuildingLevel));
		Assert.Null(t.GetLandData(GLEnum.BuildingType.Farm));
	}

	[Fact]
	public void ResearchAndDrillKeepDestroyAndTroopsTakeOnlyTheChange()
	{
		TerritoryData t = NewTerritory();
		// ResearchStatus 2 is read as Destroy and 0 as Completed.
		TX.ExtractTechResearchData(1, D("{'TechLevel':1,'ResearchStatus':2}"));
		Assert.Equal(GLEnum.BuildingStatus.Destroy, t.GetResearchData(1).ResearchStatus);
		TX.ExtractTechResearchData(1, D("{'TechLevel':1,'ResearchStatus':0}"));
		Assert.Equal(GLEnum.BuildingStatus.Completed, t.GetResearchData(1).ResearchStatus);
		int calls = 0;
		t.ArmUnitCountUpdatedCallBack += () => ++calls;
		TX.ExtractArmUnitDrillData(1, D("{'DrillCount':3,'UnitCount':10}"));
		// The same drill reply sent twice still leaves 10 troops, not 20.
		TX.ExtractArmUnitDrillData(1, D("{'DrillCount':3,'UnitCount':10}"));
		Assert.Equal(10, t.GetArmUnitCount(1));
		// A reduce reply sets the remaining DrillCount to 1 and maps DrillStatus 2 to Destroy.
		TX.ExtractReduceArmUnitDrillData(1, D("{'DrillCount':1,'DrillStatus':2}"));
		Assert.Equal((1L, GLEnum.BuildingStatus.Destroy), (t.GetArmUnitDrillData(1).DrillCount, t.GetArmUnitDrillData(1).DrillStatus));
		// Cancelling a drill for unit 2, which has none, leaves no drill data.
		TX.ExtractCancelArmUnitDrillData(2, D("{'DrillCount':3}"));
		Assert.Null(t.GetArmUnitDrillData(2));
		// 10 troops minus 4 deleted gives 6; the count of 4 covers every callback raised since the
		// subscription.
		TX.SetDeleteArmUnit(GLEnum.ArmUnitDeleteType.TerritoryUnit, 1, 4);
		Assert.Equal((6L, 4), (t.GetArmUnitCount(1), calls));
	}

	[Fact]
	public void HeroRepliesSetSkillsLordTempleAndPromotion()
	{
		TerritoryData t = NewTerritory();
		// Both hired heroes are hero 1; they differ only in the slot of skill 1, which is 4 for
		// hired ID 11 and 0 for hired ID 12.
		TX.ExtractTerritoryHeroList(D("{'TerritoryHeroList':[{'HeroID':1,'HiredID':11,'SkillList':[{'SkillID':1,'SlotID':4}]},{'HeroID':1,'HiredID':12,'SkillList':[{'SkillID':1,'SlotID':0}]}]}"));
		int lordCalls = 0;
		t.LordHeroUpdatedCallBack += () => ++lordCalls;
		TX.HireLordHero(11, D("{'LordHeroHiredID':11,'LordHeroUpdateTime':'" + At(90) + "'}"));
		// Slot 4 and above are properties, which give no lord buff.
		Assert.Equal(0, t.GetLordHero().GetSkillEffectValue(GLEnum.BuffEffectType.MakeResGoldPerHour));
		TX.HireLordHero(12, D("{'LordHeroHiredID':12}"));
		// Skill 1 in slot 0 gives its 30 gold an hour; lordCalls counts one callback for each of
		// the two hires.
		Assert.Equal((30d, 2), (t.GetLordHero().GetSkillEffectValue(GLEnum.BuffEffectType.MakeResGoldPerHour), lordCalls));
		TX.ExtractTempleHeroList(D("{'TempleHeroList':[1]}"));
		// A TempleHero value of -1 empties the temple list.
		TX.ExtractTempleHero(1, D("{'TempleHero':-1}"));
		Assert.Empty(t.TempleHeroList);
		TX.ExtractTempleHeroUpdateCount(D("{'TempleHeroUpdateCount':3}"));
		Assert.Equal(3, t.GetItemUsingCount(GLEnum.ShopItemType.TempleHeroFreeUpdate, false));
		TX.ExtractPromotionData(D("{'KingdomMessage':'Go','DurationTime':60,'OccupyUserCount':4}"));
		Assert.Equal(("Go", 60L, 4), (t.ShrinePromotionData.KingdomMessage, t.ShrinePromotionData.DurationTime, t.ShrinePromotionData.OccupyUserCount));
	}

	[Fact]
	public void ItemTradeGoldAndNeighbourRepliesUpdateTheTerritory()
	{
		TerritoryData t = NewTerritory();
		TX.ExtractItemUsingDataList(D("{'ItemHideList':[13]}"));
		// An empty reply to the Only variant keeps the hide list set by the previous call.
		TX.ExtractItemUsingDataListOnly(D("{}"));
		Assert.True(t.IsHideItem(GLEnum.ShopItemType.TempleHeroFreeUpdate));
		TX.ExtractHeroItemDataList(D("{'ItemStorageList':[{'ItemStorageID':1,'ItemID':1}]}"));
		Assert.True(t.IsExistItemStorage());
		// The territory storage step with an empty reply clears the storage list that the hero
		// item step filled.
		TX.ExtractTerritoryStorageDataList(D("{}"));
		Assert.False(t.IsExistItemStorage());
		TX.ExtractTotalTradeGoldCountData(D("{'TotalTradeGoldCount':100}"));
		// 100 + 12.9 gives 112, so the fraction of the added trade gold is dropped.
		TX.CalculatorTotalTradeGoldData(D("{'TradeGoldCount':12.9}"));
		Assert.Equal(112, t.TotalTradeGoldCount);
		List<string> calls = new List<string>();
		t.NeighborDataUpdatedCallBack += () => calls.Add("land");
		t.NeighborTradeDataUpdatedCallBack += () => calls.Add("trade");
		t.NeighborTaxDataUpdatedCallBack += () => calls.Add("tax");
		TX.ExtractNeighborDataList(D("{'NeighborList':[{'TerritoryID':5}],'NeighborTradeList':[{'TerritoryID':5,'TradeStartTime':'" + At(-100) + "','TradeReqTime':50}]}"));
		TX.ExtractNeighborPreferDataList(D("{'NeighborPreferList':[{'TerritoryID':5,'PreferPoint':3}]}"));
		TX.ExtractNeighborTaxDataList(D("{'TradeTaxList':[{'TerritoryID':5,'TaxGoldCount':4}]}"));
		// The final "trade" event is expected only after Update; by then the trade that started
		// 100 s ago with TradeReqTime 50 has passed its time.
		t.Update();
		Assert.Equal(new[] { "land", "trade", "land", "tax", "trade" }, calls);
	}

	[Fact]
	public void CodeTablesFillTheRulesAndTheirLookups()
	{
		LoadCodeTables();
		BuildingData castle = DM.Inst.GetBuildingData(GLEnum.BuildingType.Castle);
		// The repeated Castle row (max level 9) is dropped.
		Assert.Equal((2, "Castle"), (castle.MaxLevel, castle.Name));
		// 225 matches ReqGold 100 raised by ResIncRate 0.5 for each level past the first: 100,
		// 150, 225.
		Assert.Equal(225, DM.Inst.GetTechnologyLevelData((GLEnum.TechnologyType)1, 3).GoldCost);
		// Level 4 is above the table's MaxLevel 3.
		Assert.Null(DM.Inst.GetTechnologyLevelData((GLEnum.TechnologyType)1, 4));
		// The units arrive in the order 3, 1, 2, 4 and come back sorted by type.
		Assert.Equal(new[] { 1, 2, 3, 4 }, DM.Inst.GetArmUnitList().ConvertAll(u => u.UnitType));
		Assert.Equal(11, DM.Inst.GetShopItemData(GLEnum.ShopItemType.HiringHeroLineCount).ID);
		// 320 points reaches VIP 1 (100) but not VIP 2 (500); 50 points reaches no row.
		Assert.Equal(1, DM.Inst.GetVIPInfoDataByPoint(320).VIPID);
		Assert.Null(DM.Inst.GetVIPInfoDataByPoint(50));
	}

	[Fact]
	public void LocalFilesRoundTripUnderTheDataFolder()
	{
		TheGame.Start();
		string dir = Application.persistentDataPath + "/";
		byte[] data = Encoding.UTF8.GetBytes("{\"FormatDataList\":[]}");
		DM.Inst.SaveFormatCodeData(data);
		Assert.Equal(data, File.ReadAllBytes(dir + "FormatCodeData.bytes"));
		Assert.Equal(data, DM.Inst.ReadFormatCodeData());
		DM.Inst.SaveUserInfoDataToFile("g1", data);
		DM.Inst.SaveKingdomInfoDataToFile(5, data);
		Assert.Equal(data, DM.Inst.LoadUserInfoDataFromFile("g1"));
		Assert.Equal(data, DM.Inst.LoadKingdomInfoDataFromFile(5));
		// Deleted user and kingdom files read back as null, not as empty data.
		DM.Inst.DeleteUserInfoDataFile("g1");
		DM.Inst.DeleteKingdomInfoDataFile(5);
		Assert.Null(DM.Inst.LoadUserInfoDataFromFile("g1"));
		Assert.Null(DM.Inst.LoadKingdomInfoDataFromFile(5));
		Assert.False(DM.Inst.HasBundleFile("b1"));
		// Bundle files go in a bundle subfolder of the data folder.
		DM.Inst.SaveBundleFile("b1", data);
		Assert.True(DM.Inst.HasBundleFile("b1"));
		Assert.Equal(data, File.ReadAllBytes(dir + "bundle/b1"));
	}

	[Fact]
	public void TheImageCacheIsStoredEncryptedAndReadsBack()
	{
		TheGame.Start();
		// These bytes start like a PNG signature but are not a complete image.
		byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 1, 2, 3 };
		Texture2D tex = new Texture2D(1, 1);
		tex.LoadImage(png);
		DM.Inst.SaveImageEncryptionFile("face.png", tex);
		byte[] file = File.ReadAllBytes(Application.persistentDataPath + "/images/face.png");
		// The file starts with an 8-character tag followed by an int32 of 7, the length of the
		// source bytes.
		Assert.Equal(("RalviTia", 7), (Encoding.UTF8.GetString(file, 0, 8), BitConverter.ToInt32(file, 8)));
		// The 7 source bytes take up 16 bytes after the 12-byte header, which fits padding to a
		// 16-byte block.
		Assert.Equal(16, file.Length - 12);
		Assert.Equal(png, DM.Inst.ReadImageEncryptionFile("face.png").EncodeToPNG());
		// A missing cache file reads back as null.
		Assert.Null(DM.Inst.ReadImageEncryptionFile("none.png"));
	}
}

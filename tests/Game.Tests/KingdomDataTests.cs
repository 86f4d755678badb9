/*
 * These tests check how the kingdom serializer reads JSON into kingdom, land, family and trade
 * objects and writes it back, and they check LordInfoData's troop and hiring totals. The LAND
 * string carries every key the land readers take, so each reader is run on the same dictionary and
 * is judged by which fields it fills or leaves at their defaults. Tests that resolve names or
 * heroes call LoadCodeTables first.
 */
using System.Collections.Generic;
using Xunit;
using static GameData;
using KS = KingdomDataSerializer;

public class KingdomDataTests
{
	// One land with every key the land readers take.
	const string LAND = "{'WorldID':1,'KingdomID':3,'LandID':5,'LandType':0,'UserID':6,'UserNickName':'Bob','GuildName':'G','ReputationValue':9,'ReputationNameFmID':1,'FamilyState':0,"
		+ "'TerritoryID':77,'TerritoryNameValue':'T','LordHeroID':1,'OccupyStartTime':'2026-01-02 03:04:05','LandState':1,'StateDurationTime':60,'AddrX':10,'AddrY':20,'Value1':3,"
		+ "'BuildingCount':4,'DrillCount':2,'WallHitPoint':900,'ItemStorageCount':6,'VIPPoint':100,'PreferPoint':40,'ShopItemIncGoldFlag':1,'PrimaryTerritoryFlag':1,'LordHeroGreeting':'Hi',"
		+ "'TaxGoldCount':12,'KingdomMessage':'M','LastTradeGoldCount':300,'PrevDailyTradingCount':2,'Contribution':50,'ReqFamilyFlag':0}";

	/// <summary>
	/// Kingdoms are compared as serialized text, which avoids comparing their object graphs field
	/// by field.
	/// </summary>
	static string Json(KingdomData kingdom)
	{
		return JsonUtil.Serialize(KS.DoJsonSerialize(kingdom));
	}

	[Fact]
	public void ASerializedKingdomReadsBackWithTheSameLands()
	{
		LoadCodeTables();
		// The second land has only a LandID, so the readers are also run with every other key
		// missing.
		KingdomData kingdom = KS.DoJsonDeserialize(D("{'WorldID':1,'KingdomID':3,'KingdomNameValue':'K','KingdomTaxRate':0.1,'KingdomNotice':'N','HellgateBuildingLevel':2,'LandList':[" + LAND + ",{'LandID':6}]}"));
		KingdomData back = KS.DoJsonDeserialize((Dictionary<string, object>)JsonUtil.Deserialize(Json(kingdom)));
		// Equal text before and after the round trip means nothing the serializer writes is lost
		// when it is read back.
		Assert.Equal(Json(kingdom), Json(back));
		Assert.Equal((0.1f, "N", 2), (back.KingdomTaxRate, back.KingdomNotice, back.HellgateBuildingLevel));
		KingdomData.LandData land = back.GetLandDataList()[0];
		// "Farm" is looked up from ReputationNameFmID 1 in the code tables, and the lord hero
		// comes from LordHeroID 1.
		Assert.Equal((1L, "Farm", 1, 60L), (land.ReputationNameFmID, land.ReputationName, land.LordHeroData.ID, land.StateDurationTime));
		// The bare land has no LordHeroID, so it gets no lord hero at all rather than an empty
		// one.
		Assert.Null(back.GetLandDataList()[1].LordHeroData);
	}

	[Fact]
	public void EachLandReaderFillsItsKind()
	{
		LoadCodeTables();
		Dictionary<string, object> d = D(LAND);
		KingdomData.LandData terr = KS.DoJsonDeserializeTerrKingdomLandData(d);
		Assert.Equal((4, 2, 900, 6, 3L), (terr.BuildingCount, terr.DrillCount, terr.WallHitPoint, terr.ItemStorageCount, terr.Kingdom.KingdomID));
		// With false, the neighbor-only fields stay at their defaults even though LAND has them;
		// with true, they are read.
		KingdomData.NeighborLandData far = KS.DoJsonDeserializeNeighborKingdomLandData(d, false), near = KS.DoJsonDeserializeNeighborKingdomLandData(d, true);
		Assert.Equal((0, 0, false, null), (far.VIPPoint, far.PreferPoint, far.PrimaryTerritoryFlag, far.LordHeroGreeting));
		// LAND has no ShopItemAutoTradeFlag key, so that flag stays false.
		Assert.Equal((100, 40, true, false, "Hi"), (near.VIPPoint, near.PreferPoint, near.ShopItemIncGoldFlag, near.ShopItemAutoTradeFlag, near.LordHeroGreeting));
		Assert.Equal(12, KS.DoJsonDeserializeNeighborTaxKingdomLandData(d).TaxGoldCount);
		Assert.Equal("M", KS.DoJsonDeserializeTradePromotionData(d).KingdomMessage);
		KingdomData.TradeStatusData status = KS.DoJsonDeserializeTradeStatusData(d);
		// DailyTradingCount is filled from the PrevDailyTradingCount key (2).
		Assert.Equal((300L, 2, 40, true), (status.LastTradeGoldCount, status.DailyTradingCount, status.PreferPoint, status.PrimaryTerritoryFlag));
		KingdomData.FamilyData family = KS.DoJsonDeserializeFamilyData(d);
		Assert.Equal((50, true, GLEnum.FamilyState.Family, 0), (family.Contribution, family.IsReqFamilyFlag, family.FamilyState, family.LordHeroData.Level));
		// The family's lord shows level 0 while the hero table keeps its own; a family without a lord has none.
		Assert.Equal(5, DM.Inst.GetHeroUnitData(1).Level);
		Assert.Null(KS.DoJsonDeserializeFamilyData(D("{'Contribution':1}")).LordHeroData);
		// Reading into an existing land changes only the keys given: LandType becomes Shrine and
		// Value1 becomes 8, while BuildingCount keeps 4.
		KS.DoJsonDeserializeKingdomLandData(terr, D("{'LandType':1,'Value1':8}"));
		Assert.Equal((GLEnum.KingdomLandType.Shrine, 8, 4), (terr.LandType, terr.Value1, terr.BuildingCount));
		Dictionary<string, object> troops = D("{'ArmUnitList':[{'UnitType':1,'UnitCount':5}],'DispatchedArmUnitList':[{'HiredID':11,'UnitCount':5}]}");
		// Both troop lists are read twice to show how the two readers differ on repeats.
		for (int i = 0; i < 2; ++i)
		{
			KS.DoJsonDeserializeTerrKingdomLandArmUnitData(terr, troops);
			KS.DoJsonDeserializeTerrKingdomLandDispatchedArmUnitData(terr, troops);
		}
		// The arm unit count stays 5, so that list is replaced on each read; the dispatched count
		// adds up to 5 + 5 = 10.
		Assert.Equal((5L, 10L), (terr.GetArmUnitCount(1), terr.GetDispatchedArmUnitCount(11)));
	}

	[Fact]
	public void LordInfoSumsTroopsBySectionAndCountsHiringLinesWithItems()
	{
		NewTerritory();
		LordInfoData lord = new LordInfoData { HiringHeroLineCount = 3, WorldAddress = 1, KingdomAddress = 22, KingdomLandID = 3 };
		lord.SetArmUnitData(1, 10);
		lord.SetArmUnitData(2, 5);
		lord.SetArmUnitData(1, 3);
		lord.SetArmUnitData(3, 7);
		lord.SetArmUnitData(4, 2);
		// Types 1 and 2 both count as infantry, and a repeated type adds to its total: 10 + 5 + 3
		// = 18. Type 3 gives 7 cavalry, type 4 gives 2 siege, and archery stays 0.
		Assert.Equal((18L, 7L, 0L, 2L), (lord.ArmUnitInfantryCount, lord.ArmUnitCavalryCount, lord.ArmUnitArcheryCount, lord.ArmUnitSiegeUnitCount));
		DM.TerritoryDataExtractor.ExtractItemUsingDataList(D("{'ItemUsingList':[{'ItemUsingID':1,'ShopItemID':11,'ItemCount':2.7}]}"));
		// The expected 5 is the 3 hiring lines plus 2 from the item whose count is 2.7.
		Assert.Equal(5, lord.HiringHeroMaxCount);
		// The address joins world, kingdom and land with dashes: 1, 22 and 3 give "1-22-3".
		Assert.Equal("1-22-3", lord.KingdomLandAddress);
	}
}

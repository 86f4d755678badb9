/*
 * Checks the order and filtering of DM.Inst.GetBuildingList and the rules of
 * CheckCanBuildNextLevel on a new territory whose lands are set from JSON strings.
 */
using System.Collections.Generic;
using Xunit;
using static GameData;
using B = GLEnum.BuildingType;

public class BuildingTests
{
	static List<B> List(bool includeBuilded)
	{
		return DM.Inst.GetBuildingList(GLEnum.TerritoryLandType.All, includeBuilded).ConvertAll(b => b.BuildingType);
	}

	[Fact]
	public void TheBuildingListPutsBuildingThenCompletedThenTheRest()
	{
		NewTerritory();
		// Land 0 holds a finished level-1 Castle (type 2) and land 1 a Farm (type 3) under way, so
		// the Farm ranks first and the Castle second.
		Land(0, "{'BuildingType':2,'BuildingLevel':1,'BuildingStatus':1}");
		Land(1, "{'BuildingType':3,'BuildingLevel':1,'BuildingStatus':0,'BuildStartTime':'" + At(0) + "','BuildReqTime':600}");
		// The Mine has one level and no build time, so it is never listed.
		Assert.Equal(new[] { B.Farm, B.Castle, B.Warehouse }, List(true));
		// Leaving out built ones drops both placed buildings, and the Hill land type lists
		// nothing.
		Assert.Equal(new[] { B.Warehouse }, List(false));
		Assert.Empty(DM.Inst.GetBuildingList(GLEnum.TerritoryLandType.Hill, true));
	}

	[Fact]
	public void OtherStatusesShareARankAndFallThroughToBuildableLevelAndType()
	{
		NewTerritory();
		// A Castle being pulled down at its top level ranks with the unbuilt ones but cannot be built.
		Land(0, "{'BuildingType':2,'BuildingLevel':2,'BuildingStatus':2}");
		Assert.Equal(new[] { B.Farm, B.Warehouse, B.Castle }, List(true));
	}

	[Fact]
	public void TheNextLevelNeedsItsRequiredBuildingsAFreeLandAndTheResources()
	{
		TerritoryData t = NewTerritory();
		BuildingData farm = DM.Inst.GetBuildingData(B.Farm);
		Land(1, "{'BuildingType':3,'BuildingLevel':1,'BuildingStatus':1}");
		Land(0, "{'BuildingType':2,'BuildingLevel':1,'BuildingStatus':1}");
		// The Farm's next level is refused while the Castle is at level 1 and allowed once it is
		// at level 2.
		Assert.False(t.CheckCanBuildNextLevel(farm, false));
		Land(0, "{'BuildingType':2,'BuildingLevel':2,'BuildingStatus':1}");
		Assert.True(t.CheckCanBuildNextLevel(farm, false));
		Assert.False(t.CheckCanBuildNextLevel(DM.Inst.GetBuildingData(B.Castle), false));
		// Passing true also weighs resources: the territory's gold falls short until it is set to
		// 80.
		Assert.False(t.CheckCanBuildNextLevel(farm, true));
		t.GoldCount = 80;
		Assert.True(t.CheckCanBuildNextLevel(farm, true));
		Land(1, "{'BuildingType':3,'BuildingLevel':1,'BuildingStatus':0,'BuildStartTime':'" + At(0) + "','BuildReqTime':600}");
		// Once land 1's Farm is itself in progress, its next level is refused again, even with the
		// gold.
		Assert.False(t.CheckCanBuildNextLevel(farm, false));
	}
}

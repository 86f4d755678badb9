/*
 * Drives GL.Inst's territory and kingdom requests against the seeded test server, pumping frames
 * until the scene changes. The tests then check what DM holds: the current territory and user, and
 * the saved kingdom file. Alert popups appear for invalid and beginner kingdom addresses. Each
 * test ends in LogoScene.
 */
using UnityEngine;
using Xunit;

public class EnterTerritoryTests
{
	[Fact]
	public void EnteringTheTerritoryFillsItAndLaunchesTerritoryScene()
	{
		TheGame.Start();
		Play.LoadCodeData();
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.KingdomScene);
		// Entering is started from KingdomScene, and the test waits for the request's reply to
		// load TerritoryScene.
		GL.Inst.RequestSetCurrentTerritory(20001);
		Assert.True(TheGame.PumpUntil(() => Application.loadedLevelName == "TerritoryScene"));
		TerritoryData territory = DM.Inst.UserInfoData.CurrTerritoryData;
		Assert.Equal(new object[] { 20001L, "Aria's Keep", 30001L, 120L, 1, TheGame.Server.Player["DiamondCount"] }, new object[] { territory.TerritoryID,
			territory.NameValue, territory.KingdomID, territory.GetArmUnitCount(1), territory.GetTechnologyLevel(2001), DM.Inst.UserInfoData.DiamondCount });
		Assert.Equal("Castle", territory.GetLandData(GLEnum.TerritoryLandIndex.Land00).Building.Name);
		// The user info the set-up asked: the seed player's, whose primary territory this is.
		UserInfoData user = DM.Inst.UserInfoData;
		Assert.Equal(new object[] { 10001L, "Aria", 20001L, true }, new object[] { user.UserID, user.NickName, user.PrimaryTerritoryID, territory.IsPrimaryTerritory });
		Assert.Null(Play.Popup<LoadingPopup>());

		// Raising the server's gold and asking again shows the reply refreshing the same territory
		// object.
		TheGame.Server.Territory["GoldCount"] = 5000;
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.KingdomScene);
		GL.Inst.RequestTerritoryInfo();
		Assert.True(TheGame.PumpUntil(() => Application.loadedLevelName == "TerritoryScene"));
		// 5001 allows for gold produced during the pumped frames.
		Assert.InRange(territory.GoldCount, 5000, 5001);
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.LogoScene);
	}

	[Fact]
	public void TheKingdomMapOpensForAKingdomAtTheAddressThatIsNotForBeginners()
	{
		TheGame.Start();
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.TerritoryScene);
		KingdomData.LandData land = new KingdomData.LandData { Kingdom = new KingdomData { WorldAddress = 1, KingdomAddress = 101 }, LandIndex = GLEnum.KingdomLandIndex.Land03 };
		// Address 101 opens the map, and the targeted land index is kept on the user info.
		GL.Inst.RequestTargetKingdomMap(land);
		Assert.True(TheGame.PumpUntil(() => Application.loadedLevelName == "KingdomScene"));
		Assert.Equal(new object[] { true, GLEnum.KingdomLandIndex.Land03 }, new object[] { DM.Inst.UserInfoData.KingdomLandTargeted, DM.Inst.UserInfoData.KingdomLandTarget });
		Assert.NotNull(DM.Inst.LoadKingdomInfoDataFromFile(30001));

		foreach (long address in new long[] { 999, 102 })
		{
			land.Kingdom.KingdomAddress = address;
			GL.Inst.RequestTargetKingdomMap(land);
			Assert.True(TheGame.PumpUntil(() => Play.Popup<AlertPopup>() != null));
			AlertPopup alert = Play.Popup<AlertPopup>();
			// 999 gives the invalid-address title and 102 gives the beginner title.
			Assert.Equal(GL.Inst.LocalStringMgr.GetMessageString(address == 999 ? GLEnum.MessageStringType.InvalidAddrTitle : GLEnum.MessageStringType.InvalidAddrBeginnerTitle),
				Play.Label(alert, "TitleLabel"));
			Play.Tap(alert, "OkBtn");
		}
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.LogoScene);
	}
}

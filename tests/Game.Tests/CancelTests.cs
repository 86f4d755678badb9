/*
 * Drives the cancel requests of GL.Inst.HttpNetMgr against TheGame.Server and then checks both
 * sides: the server's lists and gold, the client territory, the status callback, the message
 * EffectMgr shows and the completion alert in ConfigData. Each test places the task it cancels on
 * the server, either with Pending or by editing a seed entry, and loads it into the client through
 * TerritoryDataExtractor. Send waits on TheGame.PumpUntil, so each reply has arrived, or the test
 * has failed, before the next line runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static GameData;
using TX = DM.TerritoryDataExtractor;
using CommonCBData = JStruct.CommonCBData;

// Cancelling a build (1213) or a drill (1234) through the started game and the server stand-in.
public class CancelTests : IDisposable
{
	readonly TerritoryData t;
	readonly SystemLanguage language = DM.Inst.ConfigData.LanguageCode;
	/// <summary>
	/// Counts calls of the territory's status callback; xUnit makes a new instance for each test,
	/// so it starts at zero.
	/// </summary>
	int statusCalls;

	/// <summary>
	/// The server's territory as a dictionary; tests read its gold and add to or edit its LandList
	/// and DrillList directly.
	/// </summary>
	static Dictionary<string, object> Server { get { return TheGame.Server.Territory; } }
	// Gold accrues between requests, so it is compared within one.
	static double ServerGold { get { return JsonUtil.GetDoubleValue(Server, "GoldCount"); } }

	// Each test: a fresh current territory on the server's clock, its building-status callback
	// counted, no alert pending, and a language file with the cancel messages.
	public CancelTests()
	{
		t = NewTerritory();
		t.TerritoryBuildingStatusChangedCallBack = () => ++statusCalls;
		Send<CommonCBData>(c => GL.Inst.HttpNetMgr.ServerTime(c));
		GL.Inst.NotifyMgr.ClearNotifyData();
		// Only MessageString has strings: the two cancel messages, whose {0} the tests see filled
		// with a name, as in "Farm cancelled". Single quotes become double quotes before saving.
		DM.Inst.SaveLangXMLToFile(SystemLanguage.English, ("<resources><data name='KingdomActionName' type='simple'/><data name='PopupTitle' type='simple'/><data name='PopupTabTitle' type='multi'/>"
			+ "<data name='PopupTipString' type='multi'/><data name='ButtonString' type='simple'/><data name='MessageString' type='simple'><string tag='BuildingCancelComplete'>{0} cancelled</string>"
			+ "<string tag='ArmUnitDrillCancelComplete'>{0} drill cancelled</string></data></resources>").Replace('\'', '"'));
		DM.Inst.ConfigData.SavedLanguageCode = SystemLanguage.English;
		GL.Inst.LocalStringMgr.Init();
	}

	/// <summary>
	/// Puts back the language settings held at construction and reinitialises the strings, so later
	/// tests do not keep the English file's messages.
	/// </summary>
	public void Dispose()
	{
		DM.Inst.ConfigData.SavedLanguageCode = SystemLanguage.Unknown;
		DM.Inst.ConfigData.LanguageCode = language;
		GL.Inst.LocalStringMgr.Init();
	}

	static T Send<T>(Action<Action<CommonCBData>> send) where T : CommonCBData
	{
		CommonCBData reply = null;
		send(c => reply = c);
		// Fails with "no reply" when PumpUntil gives false; a reply of a type other than T makes
		// the cast throw.
		Assert.True(TheGame.PumpUntil(() => reply != null), "no reply");
		return (T)reply;
	}

	// A task in progress on the server's list, as a start request leaves it.
	static Dictionary<string, object> Pending(string list, string json)
	{
		Dictionary<string, object> entry = D(json);
		((List<object>)Server[list]).Add(entry);
		return entry;
	}

	int CancelBuild(int landID)
	{
		TerritoryData.LandData land = t.GetLandData((GLEnum.TerritoryLandIndex)landID);
		// Sends the start and required times as the client territory holds them; the tests expect
		// a CancelResCode of 0 when something was cancelled and non-zero when nothing was.
		return Send<CancelConstructionCBData>(c => GL.Inst.HttpNetMgr.CancelConstruction(land.LandIndex, land.BuildStartTime, land.BuildReqTime, c)).CancelResCode;
	}

	[Fact]
	public void CancelConstructionRefundsTheBuildAndClearsTheNewBuilding()
	{
		// A Farm on land 5 started 10 s ago with a 30 s build, added on the server and loaded into
		// the client, with its completion alert set.
		TX.ExtractLandData((GLEnum.TerritoryLandIndex)5, Pending("LandList", "{'LandID':5,'BuildingType':3,'BuildingLevel':0,'BuildingStatus':0,'BuildStartTime':'" + At(-10) + "','BuildReqTime':30}"));
		TX.SetNotifyTimer(GLEnum.CompleteType.Building, 5);
		Assert.NotEqual(string.Empty, DM.Inst.ConfigData.GetNotifyTime(GLEnum.CompleteType.Building));
		double gold = ServerGold;
		Assert.Equal(0, CancelBuild(5));
		TerritoryData.LandData land = t.GetLandData((GLEnum.TerritoryLandIndex)5);
		Assert.Equal((null, GLEnum.BuildingStatus.Destroy, 0), (land.Building, land.BuildingStatus, land.BuildingLevel));
		Assert.DoesNotContain((List<object>)Server["LandList"], l => JsonUtil.GetIntValue((Dictionary<string, object>)l, "LandID") == 5);
		// The 50 gold refund shows both on the server and in t.GoldCount, each within 1 of the
		// expected value.
		Assert.Equal(gold + 50, ServerGold, 1d);
		Assert.Equal(gold + 50, t.GoldCount, 1d);
		Assert.Equal(1, statusCalls);
		Assert.Equal("Farm cancelled", GL.Inst.EffectMgr.InstantMessage);
		Assert.Equal(string.Empty, DM.Inst.ConfigData.GetNotifyTime(GLEnum.CompleteType.Building));
	}

	[Fact]
	public void CancelArmUnitDrillRefundsTheDrilledUnitsAndEndsTheDrill()
	{
		TX.ExtractArmUnitDrillData(1, Pending("DrillList", "{'UnitType':1,'DrillStatus':0,'DrillCount':10,'DrillStartTime':'" + At(-5) + "','DrillReqTime':60}"));
		TX.SetNotifyTimer(GLEnum.CompleteType.ArmUnitDrill, 1);
		Assert.NotEqual(string.Empty, DM.Inst.ConfigData.GetNotifyTime(GLEnum.CompleteType.ArmUnitDrill));
		TerritoryData.ArmUnitDrillData drill = t.GetArmUnitDrillData(1);
		double gold = ServerGold;
		Assert.Equal(0, Send<CancelArmUnitDrillCBData>(c => GL.Inst.HttpNetMgr.CancelArmUnitDrill(1, drill.DrillStartTime, drill.DrillReqTime, c)).CancelResCode);
		Assert.Equal((0L, GLEnum.BuildingStatus.Destroy), (drill.DrillCount, drill.DrillStatus));
		Assert.Empty((List<object>)Server["DrillList"]);
		// Ten drilled units bring back 50 gold, 5 for each.
		Assert.Equal(gold + 10 * 5, ServerGold, 1d);
		Assert.Equal(1, statusCalls);
		Assert.Equal("Spear drill cancelled", GL.Inst.EffectMgr.InstantMessage);
		Assert.Equal(string.Empty, DM.Inst.ConfigData.GetNotifyTime(GLEnum.CompleteType.ArmUnitDrill));
	}

	[Fact]
	public void CancelOfNothingInProgressAnswersNonZeroAndShowsNothing()
	{
		string shown = GL.Inst.EffectMgr.InstantMessage;
		// The seed's castle on land 0 is complete: the reply's land is kept as it is.
		Assert.NotEqual(0, CancelBuild(0));
		TerritoryData.LandData land = t.GetLandData((GLEnum.TerritoryLandIndex)0);
		Assert.Equal((GLEnum.BuildingType)2, land.Building.BuildingType);
		Assert.Equal((3, GLEnum.BuildingStatus.Completed), (land.BuildingLevel, land.BuildingStatus));
		// A drill cancel with no drill in progress is refused as well, and neither refusal fires
		// the callback or changes the shown message.
		Assert.NotEqual(0, Send<CancelArmUnitDrillCBData>(c => GL.Inst.HttpNetMgr.CancelArmUnitDrill(1, DateTime.MinValue, 0, c)).CancelResCode);
		Assert.Equal(0, statusCalls);
		Assert.Equal(shown, GL.Inst.EffectMgr.InstantMessage);
	}

	[Fact]
	public void LevelUpCancelKeepsTheOldLevelAndTheAlertMovesToTheNextBuild()
	{
		Dictionary<string, object> farm = ((List<object>)Server["LandList"]).Find(l => JsonUtil.GetIntValue((Dictionary<string, object>)l, "LandID") == 3) as Dictionary<string, object>;
		// Marks the seed's level-1 Farm on land 3 as building since 10 s ago, which makes it a
		// level-up in progress.
		farm["BuildingStatus"] = 0L;
		farm["BuildStartTime"] = At(-10);
		TX.ExtractLandData((GLEnum.TerritoryLandIndex)3, farm);
		TX.SetNotifyTimer(GLEnum.CompleteType.Building, 3);
		string start = At(-10);
		// A Castle still building on land 6, which stays pending after the Farm is cancelled.
		Dictionary<string, object> castle = Pending("LandList", "{'LandID':6,'BuildingType':2,'BuildingLevel':0,'BuildingStatus':0,'BuildStartTime':'" + start + "','BuildReqTime':600}");
		double gold = ServerGold;
		try
		{
			Assert.Equal(0, CancelBuild(3));
			TerritoryData.LandData land = t.GetLandData((GLEnum.TerritoryLandIndex)3);
			Assert.Equal((GLEnum.BuildingType)3, land.Building.BuildingType);
			Assert.Equal((1, GLEnum.BuildingStatus.Completed), (land.BuildingLevel, land.BuildingStatus));
			Assert.Equal(gold + 80, ServerGold, 1d);
			// The building alert now points at the Castle's end, its start plus 600 s, in
			// TimeMgr's string format.
			Assert.Equal(GL.Inst.TimeMgr.DateTimeString(GL.Inst.TimeMgr.ParseExact(start).AddSeconds(600)), DM.Inst.ConfigData.GetNotifyTime(GLEnum.CompleteType.Building));
		}
		finally { ((List<object>)Server["LandList"]).Remove(castle); }
	}
}

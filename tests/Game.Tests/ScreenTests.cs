using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The screens of issue 8, opened as the missing scenes would and used through taps.
/// </summary>
public class ScreenTests
{
	static Transform Find(Component c, string path) { return c.transform.Find(path); }
	static string Text(Component c, string path) { return Find(c, path).GetComponent<UILabel>().text; }
	static bool Shown(Component c, string path) { return Find(c, path).gameObject.activeSelf; }
	static void Tap(Component c, string path) { Find(c, path).gameObject.SendMessage("OnClick"); }
	static T Open<T>(Action<T> set) where T : PopupBase
	{
		T popup = GL.Inst.PopupMgr.ShowPopup<T>();
		set(popup);
		TheGame.Pump(2);
		return popup;
	}
	static string Msg(GLEnum.MessageStringType type) { return GL.Inst.LocalStringMgr.GetMessageString(type); }
	static string Btn(GLEnum.ButtonStringType type, params object[] args) { return GL.Inst.LocalStringMgr.GetButtonString(type, args); }
	static Dictionary<string, object> Codes { get { return (Dictionary<string, object>)TheGame.Server.State["CodeData"]; } }
	static T Json<T>(string json) { return JsonUtility.FromJson<T>(json.Replace('\'', '"')); }

	// In the seed's territory, with the code tables the screens read.
	static TerritoryData Enter()
	{
		TheGame.Start();
		Play.LoadCodeData();
		GL.Inst.TimeMgr.UpdateServerTime();
		Assert.True(TheGame.PumpUntil(() => Math.Abs((GL.Inst.TimeMgr.ServerTime - DateTime.UtcNow.AddHours(9)).TotalSeconds) < 2));
		DM.CodeDataExtractor.ExtractManageInfoData(JsonUtil.Serialize(Codes["1109"]));
		DM.CodeDataExtractor.ExtractQuestData(JsonUtil.Serialize(Codes["1106"]));
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.KingdomScene);
		GL.Inst.RequestSetCurrentTerritory(20001);
		Assert.True(TheGame.PumpUntil(() => Application.loadedLevelName == "TerritoryScene"));
		return DM.Inst.UserInfoData.CurrTerritoryData;
	}

	// A placeholder popup prefab's part, where a missing popup would add its contents.
	static GameObject Part(string path) { return Find((UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Screen")) as GameObject).transform, path).gameObject; }

	[Fact]
	public void ChattingUserMngPopupIsSizedByItsRowsAndCallsItsCloseCallBackOnce()
	{
		TheGame.Start();
		int closed = 0;
		string whisper = null;
		ChattingUserData user = new ChattingUserData { UserID = 7, UserNickName = "Bran", GuildID = -1, FamilyState = ChattingUserData.FAMILY_IS, KingdomType = GLEnum.KingdomType.Real };
		ChattingUserMngPopup popup = Open<ChattingUserMngPopup>(p => { p.m_chattingUserData = user; p.m_PopupCloseCallBack = () => closed++; p.m_SendPrivateMessageClick = nick => whisper = nick; });
		Transform panel = popup.PopupRootObj.transform.Find("PopupPanel");
		Assert.Equal(GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.ChattingUserMngPopup), Text(panel, "CommonFrameUI/Title/LabelOffset/TitleLabel"));
		Assert.Equal("Bran", Text(panel, "ContentsUI/Anchor_MM/Offset/NickNameLabel"));
		// guild and family rows hidden: two rows less
		Assert.Equal(new object[] { 600, 550, true, false, false }, new object[] { Find(panel, "BGPlane").GetComponent<UISprite>().width, Find(panel, "BGPlane").GetComponent<UISprite>().height,
			Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/SendPrivateBtn"), Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/InviteGuildBtn"), Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/InviteFamilyBtn") });

		Tap(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/SendPrivateBtn");
		Tap(panel, "CommonFrameUI/CloseBtn");
		TheGame.Pump(1);
		Assert.Equal(new object[] { "Bran", 1, false }, new object[] { whisper, closed, GL.Inst.PopupMgr.PopupList.Contains(popup) });

		// own name: no rows, the short frame
		user = new ChattingUserData { UserID = DM.Inst.UserInfoData.UserID, UserNickName = "Me", KingdomType = GLEnum.KingdomType.Real };
		popup = Open<ChattingUserMngPopup>(p => p.m_chattingUserData = user);
		panel = popup.PopupRootObj.transform.Find("PopupPanel");
		Assert.Equal(new object[] { 490, false, false }, new object[] { Find(panel, "BGPlane").GetComponent<UISprite>().height,
			Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/SendPrivateBtn"), Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/InviteFamilyBtn") });
		Tap(panel, "CommonFrameUI/CloseBtn");
	}
	// Infantry (type 1) and cavalry (type 2); each section's first strategy asks for its own section.
	const string ARM_UNITS = "{'ArmUnitDataList':[{'ArmUnitType':1,'ArmSection':0,'ProfileSpriteName':'Spear','WeaponList':[2]},{'ArmUnitType':2,'ArmSection':1,'ProfileSpriteName':'Rider','WeaponList':[3],'AttackType':1}],"
		+ "'ArmSectionDataList':[{'ArmSection':0,'ATKStrategyName1FmID':1,'ATKStrategyEffectName2FmID':2},{'ArmSection':1,'ATKCondASectionType1':1,'ATKStrategyName1FmID':3}],'AttackTypeDataList':[],'WeaponDataList':[]}";
	// Attacker's infantry (30) against the defender's cavalry (20): round 1 hits it for 5 under the infantry strategy, round 2 for 15.
	const string BATTLE_LOG = "{'AttackUserID':9,'BattleRoundCountUserID':9,'BattleRoundCountPlus':1,'AttackKingdomLandType':0,'DefenseKingdomLandType':2,"
		+ "'LeftUnitDataList':[{'ArmUnitType':1,'ArmSectionType':0,'UnitCount':30}],'RightUnitDataList':[{'ArmUnitType':2,'ArmSectionType':1,'UnitCount':20}],'BattleLogList':["
		+ "{'TurnATKStrategyDataList':[{'AttackFlag':1,'ATKArmSection':0,'ATKCondition':1}],'TurnDataList':[{'AttackFlag':1,'ArmSectionType':0,'ATKArmUnitType':1,'TurnAttackTargetList':[{'ATKTGUnitType':2,'ATKTGReduceCount':5}]}]},"
		+ "{'TurnDataList':[{'AttackFlag':1,'ArmSectionType':0,'ATKArmUnitType':1,'TurnAttackTargetList':[{'ATKTGUnitType':2,'ATKTGReduceCount':15}]}]}]}";

	static List<Transform> Clones(Transform parent, string name)
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in parent) if (t.name.StartsWith(name) && t.gameObject.activeSelf) list.Add(t);
		return list;
	}

	[Fact]
	public void TheBattleReplayPlacesTheUnitsPlaysEachRoundAndReplays()
	{
		TheGame.Start();
		DM.CodeDataExtractor.ExtractFormatData(JsonUtil.Serialize(Codes["1112"]));
		DM.CodeDataExtractor.ExtractArmUnitData(ARM_UNITS.Replace('\'', '"'));
		DM.BattleLogDataExtractor.ExtractBattleLogInfoData(1, GLEnum.BattleResultType.Win, (Dictionary<string, object>)JsonUtil.Deserialize(BATTLE_LOG.Replace('\'', '"')));
		GameObject scene = UnityEngine.Object.Instantiate(Resources.Load("BattleUI")) as GameObject;
		BattleUnitManager mgr = scene.AddComponent<BattleUnitManager>();
		BattleBoardUI board = Find(scene.transform, "Board").gameObject.AddComponent<BattleBoardUI>();
		mgr.m_BattleBoardUI = board;
		mgr.m_BattleUserInfoMng = Find(scene.transform, "UserInfo").gameObject.AddComponent<BattleUserInfoManager>();
		mgr.m_UnitProfileBaseObj = Resources.Load("UnitProfile") as GameObject;
		mgr.m_GarbageUIObj = Find(scene.transform, "Garbage").gameObject;
		mgr.m_RoundLabel = Find(scene.transform, "RoundLabel").GetComponent<UILabel>();
		int ready = 0, finished = 0;
		mgr.BattleInitCompleteCallback = () => ready++;
		mgr.BattleFinishCallback = () => finished++;
		Assert.True(TheGame.PumpUntil(() => ready == 1));

		Transform left = Find(scene.transform, "LeftSide"), right = Find(scene.transform, "RightSide");
		BattleUnitProfileUI foot = left.GetComponentInChildren<BattleUnitProfileUI>(), horse = right.GetComponentInChildren<BattleUnitProfileUI>();
		Assert.Equal(new object[] { "1", "BattleLand_Territory_Attacker", "BattleLand_Crack_Defence", 0.5f, "Spear", "30", "Rider", "20", "30", "20", 2, 3 },
			new object[] { mgr.m_RoundLabel.text, Find(left, "LandUI/LandSprite").GetComponent<UISprite>().spriteName, Find(right, "LandUI/LandSprite").GetComponent<UISprite>().spriteName,
			Find(right, "LandUI/LandSprite").localScale.x, Find(foot, "ProfileSprite").GetComponent<UISprite>().spriteName, Text(foot, "CountLabel"),
			Find(horse, "ProfileSprite").GetComponent<UISprite>().spriteName, Text(horse, "CountLabel"), Text(mgr.m_BattleUserInfoMng, "LeftSide/UnitCountLabel"),
			Text(mgr.m_BattleUserInfoMng, "RightSide/UnitCountLabel"), Clones(Find(board, "LeftSide"), "TacticUI").Count, Clones(Find(board, "RightSide"), "TacticUI").Count });

		// round 1: the attacker's infantry strategy and the round bonus on the left; its infantry surrounds and hits the cavalry
		mgr.StartBattleTurn();
		TheGame.Pump(1);
		ArmSectionData infantry = DM.Inst.GetArmSectionData(GLEnum.ArmSectionType.Infantry);
		List<Transform> rows = Clones(Find(board, "Anchor_TL/LeftStrategy"), "StrategyItem"), marks = Clones(Find(board, "LeftSide"), "TacticUI");
		Assert.Equal(new object[] { 2, Msg(GLEnum.MessageStringType.BattleStrategyInfantry) + " [dd9c00](" + infantry.GetATKStrategyEffectName() + ")[-]", 0,
			infantry.GetATKStrategyName(1), "15", "15", 25f, -10f, true },
			new object[] { rows.Count, Text(rows[1], "LabelOffset/DescLabel"), Clones(Find(board, "Anchor_TR/RightStrategy"), "StrategyItem").Count,
			Text(mgr.m_BattleUserInfoMng, "LeftSide/StrategyLabel"), Text(horse, "CountLabel"), Text(mgr.m_BattleUserInfoMng, "RightSide/UnitCountLabel"),
			marks[0].localPosition.y, marks[0].localEulerAngles.z, Shown(board, "LeftSide/StrategyUI/Infantry") });

		// round 2: only the round row, the infantry back in its normal line; the cavalry falls and its markers go
		Assert.True(TheGame.PumpUntil(() => mgr.m_RoundLabel.text == "2", 2000));
		Assert.True(TheGame.PumpUntil(() => finished == 1, 3000));
		Assert.Equal(new object[] { 1, 0f, false, false, 0, "0" }, new object[] { Clones(Find(board, "Anchor_TL/LeftStrategy"), "StrategyItem").Count, marks[0].localEulerAngles.z,
			Shown(board, "LeftSide/StrategyUI/Infantry"), horse.gameObject.activeSelf, Clones(Find(board, "RightSide"), "TacticUI").Count, Text(mgr.m_BattleUserInfoMng, "RightSide/UnitCountLabel") });

		// replay: everything back as it was set up
		mgr.ReStartBattleTurn();
		Assert.True(TheGame.PumpUntil(() => ready == 2));
		Assert.Equal(new object[] { "1", true, "20", 3, "20" }, new object[] { mgr.m_RoundLabel.text, horse.gameObject.activeSelf, Text(horse, "CountLabel"),
			Clones(Find(board, "RightSide"), "TacticUI").Count, Text(mgr.m_BattleUserInfoMng, "RightSide/UnitCountLabel") });
		UnityEngine.Object.Destroy(scene);
	}
	static BuildingProfilePopupContentsUI BuildingProfile(TerritoryData territory, BuildingData building)
	{
		BuildingProfilePopupContentsUI ui = Part("PopupPanel/ContentsUI").AddComponent<BuildingProfilePopupContentsUI>();
		ui.m_TerritoryData = territory;
		ui.m_BuildingData = building;
		ui.m_PopupWidth = 800f;
		TheGame.Pump(1);
		return ui;
	}

	[Fact]
	public void BuildingProfileShowsTheBuffDescriptionAndNextLevelConditions()
	{
		TerritoryData territory = Enter();
		// the farm (level 1 in the seed) with a second level that needs prosperity, castle Lv.5 (the seed's is 3) and Agriculture Lv.1 (met)
		BuildingData farm = new BuildingData(Json<JStruct.BuildingCodeData.BuildingData>("{'BuildingType':3,'MaxLevel':2,'NameFmID':3,'DescriptionFmID':6,'LevelDataList':["
			+ "{'Level':1,'BuffInfoFmID':4,'ReqBuildingList':[],'ReqTechList':[],'EffectList':[]},"
			+ "{'Level':2,'ReqProsperity':50,'ReqBuildingList':[{'ReqBuildingType':2,'ReqBuildingLevel':5}],'ReqTechList':[{'ReqTechType':2001,'ReqTechLevel':1}],'EffectList':[]}]}"));
		BuildingProfilePopupContentsUI ui = BuildingProfile(territory, farm);
		string prosperity = GL.Inst.LocalStringMgr.GetTitleValueString(GLEnum.ButtonStringType.Prosperity, "50");
		Assert.Equal(new object[] { "Grows food.", "Better farms.", prosperity + (prosperity == "" ? "" : "\n") + "[" + CLConst.TEXT_RED_COLOR + "]Castle Lv.5[-]\nAgriculture Lv.1",
			"Farm", Btn(GLEnum.ButtonStringType.LevelMark, 1), -400f, 580 },
			new object[] { Text(ui, "Anchor_MM/Offset/Anchor_L/BuffInfoUI/BuffInfo/LabelOffset/InfoLabel"), Text(ui, "Anchor_MM/Offset/Anchor_L/DescriptionUI/Desc/LabelOffset/DescLabel"),
			Text(ui, "Anchor_MM/Offset/Anchor_L/ConditionUI/Condition/LabelOffset/ConditionLabel"), Text(ui, "Anchor_MM/Offset/Anchor_L/ProfileUI/CommonBuildingProfileUI(Clone)/NameLabel"),
			Text(ui, "Anchor_MM/Offset/Anchor_L/ProfileUI/CommonBuildingProfileUI(Clone)/LevelLabel"), Find(ui, "Anchor_MM/Offset/Anchor_L").localPosition.x,
			Find(ui, "Anchor_MM/Offset/Anchor_L/BuffInfoUI/BGSprite").GetComponent<UISprite>().width });
	}
	static int Sent(int from, int id) { return TheGame.Server.Requests.GetRange(from, TheGame.Server.Requests.Count - from).FindAll(r => JsonUtil.GetIntValue(r, "ProtocolID") == id).Count; }
	static bool Loading() { return Play.Popup<LoadingPopup>() != null; }

	static object s_SeedQuests;
	// The seed's quest (its story already played to the end) in that state, in DM as QuestList gives it, and the quest list open on its first tab.
	// EndQuests puts the seed's quests back.
	static QuestListPopup QuestList(int progressType)
	{
		s_SeedQuests = TheGame.Server.Player["QuestList"];
		Enter();
		DM.CodeDataExtractor.ExtractVisualNovelData("{'CategoryList':[{'CategoryID':1,'MainQuestFlag':1,'MissionID':101}],'VisualNovelDataList':[{'VisualNovelID':1,'Category':1,'Order':1}],'CharacterList':[],'NPCList':[]}".Replace('\'', '"'));
		TheGame.Server.Player["QuestList"] = new List<object> { new Dictionary<string, object> { { "QuestID", 1L }, { "MissionID", 101L }, { "ProgressType", (long)progressType }, { "OrderedID", 50001L }, { "MissionStartTime", "2026-01-05 10:00:00" } } };
		Play.Request(cb => GL.Inst.HttpNetMgr.QuestList(cb));
		return Open<QuestListPopup>(p => p.ActiveTab = GLEnum.QuestListType.QuestList);
	}
	static void EndQuests(PopupBase popup) { popup.ClosePopup(); TheGame.Server.Player["QuestList"] = s_SeedQuests; }
	static Transform Row(QuestListPopup popup) { QuestListItemUI row = popup.PopupRootObj.GetComponentInChildren<QuestListItemUI>(); return row == null ? null : row.transform; }

	[Fact]
	public void QuestListAcceptsAQuestAfterItsStoryAndGivesItsReward()
	{
		QuestListPopup popup = QuestList(0);
		Transform panel = popup.PopupRootObj.transform.Find("PopupPanel"), row = Row(popup);
		List<Transform> rewards = Clones(Find(row, "Anchor_M/Offset/DescriptionUI/RewardUI"), "RewardItemSrc");
		Assert.Equal(new object[] { GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.QuestListPopup, 0), GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.QuestListPopup, 2),
			"First steps", true, false, 2, "20", "500" }, new object[] { Text(panel, "CommonFrameUI/Tip/LabelOffset/TipLabel"), Text(panel, "CommonFrameUI/TabUI/Tab2/LabelOffset/TabLabel"),
			Text(row, "Anchor_M/Offset/DescriptionUI/Title/LabelOffset/TitleLabel"), Shown(row, "Anchor_R/Offset/ButtonUI/Accept"), Shown(row, "Anchor_R/Offset/ButtonUI/Reward"),
			rewards.Count, Text(rewards[0], "CountLabel"), Text(rewards[1], "CountLabel") });

		// the merchant tab has none of it; back on the quest tab it is there
		Tap(panel, "CommonFrameUI/TabUI/Tab1");
		TheGame.Pump(1);
		Assert.Null(Row(popup));
		Tap(panel, "CommonFrameUI/TabUI/Tab0");
		row = Row(popup);
		Assert.Equal(GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.QuestListPopup, 0), Text(panel, "CommonFrameUI/Tip/LabelOffset/TipLabel"));

		// accept: the story's log first, then the order; the mission has no time, so its reward is ready
		int from = TheGame.Server.Requests.Count;
		Tap(row, "Anchor_R/Offset/ButtonUI/Accept");
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1703) == 1 && !Loading()));
		Assert.Equal(new object[] { 1, 1L, false, true }, new object[] { Sent(from, 1710), JsonUtil.GetLongValue((Dictionary<string, object>)((List<object>)TheGame.Server.Player["QuestList"])[0], "ProgressType"),
			Shown(row, "Anchor_R/Offset/ButtonUI/Accept"), Shown(row, "Anchor_R/Offset/ButtonUI/Reward") });

		// reward: diamonds and gold given, the reward effects play, then the list is asked again and the finished quest leaves it
		long dia = DM.Inst.UserInfoData.DiamondCount;
		double gold = DM.Inst.UserInfoData.CurrTerritoryData.GoldCount;
		rewards = Clones(Find(row, "Anchor_M/Offset/DescriptionUI/RewardUI"), "RewardItemSrc");
		Tap(row, "Anchor_R/Offset/ButtonUI/Reward");
		Assert.True(TheGame.PumpUntil(() => Shown(rewards[1], "EffectUI")));
		Assert.Equal(new object[] { dia + 20, 500L }, new object[] { DM.Inst.UserInfoData.DiamondCount, (long)Math.Round(DM.Inst.UserInfoData.CurrTerritoryData.GoldCount - gold) });
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1700) == 1 && Row(popup) == null));
		EndQuests(popup);
	}
}

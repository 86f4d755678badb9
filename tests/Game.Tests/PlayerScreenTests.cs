using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The screens of issue 8, opened as the missing scenes would and used through taps. Each test starts from the seed's player
/// and territory on the server and leaves them so, with no popup open.
/// </summary>
public class PlayerScreenTests : IDisposable
{
	public PlayerScreenTests()
	{
		TheGame.Start();
		TheGame.ResetServerPlayer();
	}
	public void Dispose()
	{
		foreach (PopupBase popup in GL.Inst.PopupMgr.PopupList.ToArray()) popup.ClosePopup();
		TheGame.Pump(20);
		TheGame.ResetServerPlayer();
	}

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
	static Dictionary<string, object> Codes { get { return Play.SeedCodeData; } }
	static T Json<T>(string json) { return JsonUtility.FromJson<T>(json.Replace('\'', '"')); }

	// In the seed's territory, with the code tables the screens read (the seed's, or those given as Play.LoadCodeData takes them).
	static TerritoryData Enter(params string[] tables)
	{
		Play.LoadCodeData(tables);
		Ui.SyncClock(TimeSpan.Zero);
		GL.Inst.SceneMgr.LaunchScene(GLEnum.SceneType.KingdomScene);
		GL.Inst.RequestSetCurrentTerritory(20001);
		Assert.True(TheGame.PumpUntil(() => Application.loadedLevelName == "TerritoryScene"));
		return DM.Inst.UserInfoData.CurrTerritoryData;
	}

	// The chat profile the server gives for the nickname, or null for none.
	static ChattingUserData ChatUser(string nickName)
	{
		ChatUserInfoCBData reply = (ChatUserInfoCBData)Play.Request(cb => GL.Inst.HttpNetMgr.ChatUserInfo(nickName, cb));
		Assert.Equal(reply.chattingUserData == null, reply.InfoResCode == ChatUserInfoCBData.USER_NOT_EXIST);
		return reply.chattingUserData;
	}

	// A placeholder popup prefab's part, where a missing popup would add its contents.
	static GameObject Part(string path) { return Find((UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Screen")) as GameObject).transform, path).gameObject; }

	[Fact]
	public void ChattingUserMngPopupIsSizedByItsRowsAndCallsItsCloseCallBackOnce()
	{
		int closed = 0;
		string whisper = null;
		// Bran: of the real kingdom, in no guild, already family
		ChattingUserData user = ChatUser("Bran");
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

		// Cora, a beginners' kingdom user: no guild row, the full frame; own name (the user info's): no rows, the short frame
		Assert.Null(ChatUser("Nobody"));
		Play.Request(GL.Inst.HttpNetMgr.UserInfo);
		foreach (ChattingUserData other in new[] { ChatUser("Cora"), ChatUser(DM.Inst.UserInfoData.NickName) })
		{
			bool me = other.UserID == DM.Inst.UserInfoData.UserID;
			panel = Open<ChattingUserMngPopup>(p => p.m_chattingUserData = other).PopupRootObj.transform.Find("PopupPanel");
			Assert.Equal(new object[] { me ? 490 : 610, !me, false, !me }, new object[] { Find(panel, "BGPlane").GetComponent<UISprite>().height,
				Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/SendPrivateBtn"), Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/InviteGuildBtn"),
				Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/InviteFamilyBtn") });
		}
	}

	[Fact]
	public void ChattingUserMngPopupShowsTheGuildRowItsHeightCountsForAUserInAGuild()
	{
		// Dara: of the real kingdom, in a guild, already family
		ChattingUserData user = ChatUser("Dara");
		Transform panel = Open<ChattingUserMngPopup>(p => p.m_chattingUserData = user).PopupRootObj.transform.Find("PopupPanel");
		// only the family row is left out: the full height, with the private message and guild rows
		Assert.Equal(new object[] { 610, true, true, false }, new object[] { Find(panel, "BGPlane").GetComponent<UISprite>().height, Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/SendPrivateBtn"),
			Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/InviteGuildBtn"), Shown(panel, "ContentsUI/Anchor_MM/Offset/ButtonUI/InviteFamilyBtn") });
	}

	// Goods and hero drill accrue up to the storage the territory reply gives (10 and 5 more in 3 seconds here), and a refresh keeps what accrued.
	[Fact]
	public void GoodsAndHeroDrillAccrueUpToTheirStorageAndARefreshKeepsThem()
	{
		TheGame.Server.Territory["GoodsCountPerDay"] = 288000L;
		TheGame.Server.Territory["HeroDrillCountPerDay"] = 144000L;
		TerritoryData territory = Enter();
		Assert.True(TheGame.PumpUntil(() => territory.UIGoodsCount == 20 && territory.UIHeroDrillCount == 10, 2000));
		Play.Request(cb => GL.Inst.HttpNetMgr.TerritoryInfo(cb));
		Assert.Equal((20L, 10L), (territory.UIGoodsCount, territory.UIHeroDrillCount));
	}

	// The kingdom's last crack, as the territory reply tells it, shows its log once: each cracked territory's name and crack time.
	[Fact]
	public void TheKingdomsLastCrackShowsItsLogOnce()
	{
		Enter();
		GL.Inst.ShowCrackLog();
		Assert.True(TheGame.PumpUntil(() => Play.Popup<CrackLogPopup>() != null));
		CrackLogPopup popup = Play.Popup<CrackLogPopup>();
		Assert.Equal(new[] { "Aria's Keep", GL.Inst.TimeMgr.DateTimeBaseString(new DateTime(2026, 1, 6, 4, 0, 0)) },
			new[] { Play.Label(popup, "CrackList/CrackItemSrc(Clone)/NameLabel"), Play.Label(popup, "CrackList/CrackItemSrc(Clone)/TimeLabel") });
		Play.Tap(popup, "CloseBtn");
		int from = TheGame.Server.Requests.Count;
		GL.Inst.ShowCrackLog();
		TheGame.Pump(10);
		Assert.Equal((0, null), (Sent(from, 1209), Play.Popup<CrackLogPopup>()));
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

	// The battle scene's parts as a placeholder prefab gives them, for the log; its units start on the next frame.
	static BattleUnitManager Battle(string log, params string[] tables)
	{
		Play.LoadCodeData(new List<string>(tables) { "1103", ARM_UNITS }.ToArray());
		TheGame.Server.Player["BattleLogList"] = new List<object> { JsonUtil.Deserialize(("{'LogID':1," + log.Substring(1)).Replace('\'', '"')) };
		Assert.Equal(0, Play.Request(cb => GL.Inst.HttpNetMgr.MessageBattleLogInfo(1, 0, GLEnum.BattleResultType.Win, cb)).ResCode);
		GameObject scene = UnityEngine.Object.Instantiate(Resources.Load("BattleUI")) as GameObject;
		BattleUnitManager mgr = scene.AddComponent<BattleUnitManager>();
		mgr.m_BattleBoardUI = Find(scene.transform, "Board").gameObject.AddComponent<BattleBoardUI>();
		mgr.m_BattleUserInfoMng = Find(scene.transform, "UserInfo").gameObject.AddComponent<BattleUserInfoManager>();
		mgr.m_UnitProfileBaseObj = Resources.Load("UnitProfile") as GameObject;
		mgr.m_GarbageUIObj = Find(scene.transform, "Garbage").gameObject;
		mgr.m_RoundLabel = Find(scene.transform, "RoundLabel").GetComponent<UILabel>();
		return mgr;
	}

	[Fact]
	public void TheBattleReplayPlacesTheUnitsPlaysEachRoundAndReplays()
	{
		BattleUnitManager mgr = Battle(BATTLE_LOG);
		BattleBoardUI board = mgr.m_BattleBoardUI;
		GameObject scene = mgr.gameObject;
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

	// The seed's quest (its story already played to the end, its mission here 2 seconds long or with the key put in) in that state, in DM as QuestList gives it, and the quest list open on its first tab.
	static QuestListPopup QuestList(int progressType, string find = "'ReqTime':0", string put = "'ReqTime':2", GLEnum.QuestListType tab = GLEnum.QuestListType.QuestList)
	{
		Enter("1106", JsonUtil.Serialize(Codes["1106"]).Replace(find.Replace('\'', '"'), put.Replace('\'', '"')));
		TheGame.Server.Player["QuestList"] = new List<object> { new Dictionary<string, object> { { "QuestID", 1L }, { "MissionID", 101L }, { "ProgressType", (long)progressType }, { "OrderedID", 50001L }, { "MissionStartTime", "2026-01-05 10:00:00" } } };
		Play.Request(cb => GL.Inst.HttpNetMgr.QuestList(cb));
		return Open<QuestListPopup>(p => p.ActiveTab = tab);
	}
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

		// accept: the story's log first, then the order; the mission runs its 2 seconds, then its reward is ready
		int from = TheGame.Server.Requests.Count;
		Tap(row, "Anchor_R/Offset/ButtonUI/Accept");
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1703) == 1 && !Loading()));
		Assert.Equal(new object[] { 1, 1L, false, true, true }, new object[] { Sent(from, 1710), JsonUtil.GetLongValue((Dictionary<string, object>)((List<object>)TheGame.Server.Player["QuestList"])[0], "ProgressType"),
			Shown(row, "Anchor_R/Offset/ButtonUI/Accept"), Shown(row, "Anchor_R/Offset/ButtonUI/Progress"), Shown(row, "Anchor_L/Offset/ProfileUI/CommonQuestProfileUI(Clone)/TimeLabel") });
		Assert.True(TheGame.PumpUntil(() => Shown(row, "Anchor_R/Offset/ButtonUI/Reward"), 1000));

		// reward: diamonds and gold given, the reward effects play, then the list is asked again and the finished quest leaves it
		long dia = DM.Inst.UserInfoData.DiamondCount;
		double gold = DM.Inst.UserInfoData.CurrTerritoryData.GoldCount;
		rewards = Clones(Find(row, "Anchor_M/Offset/DescriptionUI/RewardUI"), "RewardItemSrc");
		Tap(row, "Anchor_R/Offset/ButtonUI/Reward");
		Assert.True(TheGame.PumpUntil(() => Shown(rewards[1], "EffectUI")));
		Assert.Equal(new object[] { dia + 20, 500L }, new object[] { DM.Inst.UserInfoData.DiamondCount, (long)Math.Round(DM.Inst.UserInfoData.CurrTerritoryData.GoldCount - gold) });
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1700) == 1 && Row(popup) == null));
	}

	[Fact]
	public void AQuestRowReboundFromAQuestWithoutRewardsShowsTheNewRewardsAlone()
	{
		QuestListPopup popup = QuestList(0, "'MissionDataList':[", "'MissionDataList':[{'MissionID':102,'MissionTitleFmID':8,'ReqTime':0,'EndConditionList':[],'MissionRewardList':[]},");
		Transform row = Row(popup), rewards = Find(row, "Anchor_M/Offset/DescriptionUI/RewardUI");
		Dictionary<string, object> quest = (Dictionary<string, object>)((List<object>)TheGame.Server.Player["QuestList"])[0];
		foreach (long mission in new[] { 102L, 101L })
		{
			quest["MissionID"] = mission;
			Play.Request(cb => GL.Inst.HttpNetMgr.QuestList(cb));
			TheGame.Pump(2);
		}
		Assert.Equal(new object[] { row, false, 2 }, new object[] { Row(popup), Shown(rewards, "LabelOffset/MessageLabel"), Clones(rewards, "RewardItemSrc").Count });
	}
	static AlertPopup Alert() { return Play.Popup<AlertPopup>(); }

	// The seed's territory with Agriculture (2001) at level 1 and no research running (or its level 2 for the given seconds from now), resources for it, and a manage
	// table whose immediate finish stays for up to 5 diamonds.
	static TerritoryData Lab(long resources, long running = 0, int maxLevel = 0)
	{
		TheGame.Server.Territory["ResearchList"] = new List<object> { new Dictionary<string, object> { { "TechType", 2001L }, { "TechLevel", 1L }, { "ResearchStatus", running > 0 ? 0L : 1L },
			{ "ResearchStartTime", running > 0 ? DateTime.UtcNow.AddHours(9).ToString("yyyy-MM-dd HH:mm:ss") : "2026-01-05 11:00:00" }, { "ResearchReqTime", running > 0 ? running : 300L } } };
		foreach (string res in new[] { "Gold", "Food", "Wood", "Iron" }) TheGame.Server.Territory[res + "Count"] = resources;
		TheGame.Server.Player["DiamondCount"] = 300L;
		string manage = JsonUtil.Serialize(new Dictionary<string, object>((Dictionary<string, object>)Codes["1109"]) { { "TaskSecondsRedDefaultDiaCount", 5 } });
		return maxLevel == 0 ? Enter("1109", manage) : Enter("1109", manage, "1104", Techs(maxLevel));
	}

	// A row of the laboratory list, filled while inactive as the list does.
	static LaboratoryTechItemUI TechRow(TerritoryData territory, int techType)
	{
		GameObject contents = Part("PopupPanel/ContentsUI"), rowObj = Find(contents.transform, "TechList/LaboratoryTechItemUI").gameObject;
		rowObj.SetActive(false);
		LaboratoryTechItemUI row = rowObj.AddComponent<LaboratoryTechItemUI>();
		row.m_ContentsUI = contents.AddComponent<LaboratoryInfoPopupContentsUI>();
		row.m_TerritoryData = territory;
		row.m_TechData = DM.Inst.GetTechData(techType);
		row.m_ResearchData = territory.GetResearchData(techType);
		rowObj.SetActive(true);
		return row;
	}

	[Fact]
	public void LaboratoryRowResearchesAndFinishesReducesOrCancelsTheResearch()
	{
		TerritoryData territory = Lab(5000);
		LaboratoryTechItemUI row = TechRow(territory, 2001);
		// level 2 costs 2.5 times level 1
		Assert.Equal(new object[] { "Agriculture", "500", "250", "250", "125", CLConst.DEFAULT_RESOURCES_COLOR, "00:07:30", true, false, false },
			new object[] { Text(row, "Anchor_L/Offset/ProfileUI/CommonTechProfileUI(Clone)/NameLabel"), Text(row, "Anchor_M/Offset/ResourceUI/Gold/LabelOffset/CountLabel"),
			Text(row, "Anchor_M/Offset/ResourceUI/Food/LabelOffset/CountLabel"), Text(row, "Anchor_M/Offset/ResourceUI/Wood/LabelOffset/CountLabel"),
			Text(row, "Anchor_M/Offset/ResourceUI/Iron/LabelOffset/CountLabel"), Find(row, "Anchor_M/Offset/ResourceUI/Gold/LabelOffset/CountLabel").GetComponent<UILabel>().color,
			Text(row, "Anchor_M/Offset/ResourceUI/Time/LabelOffset/CountLabel"), Shown(row, "Anchor_R/Offset/ButtonUI/Research"), Shown(row, "Anchor_R/Offset/ButtonUI/Lack"),
			Shown(row, "Anchor_M/Offset/UnderConstUI") });

		// start: the server's 450 seconds show as the time left; 8 diamonds' worth is over the immediate price of 5, so reduce shows
		int from = TheGame.Server.Requests.Count;
		Tap(row, "Anchor_R/Offset/ButtonUI/Research");
		Assert.True(TheGame.PumpUntil(() => Shown(row, "Anchor_M/Offset/UnderConstUI") && !Loading()));
		Assert.Equal(new object[] { 1, true, false, false, true, "5", true },
			new object[] { Sent(from, 1220), Find(row, "Anchor_R/Offset/ButtonUI/Research/CommonPopupEffect(Clone)") != null, Shown(row, "Anchor_M/Offset/ResourceUI"),
			Shown(row, "Anchor_R/Offset/ButtonUI/Immediate"), Shown(row, "Anchor_R/Offset/ButtonUI/Reduce"), Text(row, "Anchor_R/Offset/ButtonUI/Reduce/LabelOffset/CountLabel"),
			Text(row, "Anchor_M/Offset/UnderConstUI/ProgressBar/LabelOffset/TimeLabel").StartsWith("00:07:") });

		// reduce for 5 diamonds, after the confirm: half the time left goes, so it can be finished now for 4
		Tap(row, "Anchor_R/Offset/ButtonUI/Reduce");
		Play.Tap(Alert(), "OkBtn");
		Assert.True(TheGame.PumpUntil(() => Shown(row, "Anchor_R/Offset/ButtonUI/Immediate") && !Loading()));
		Assert.Equal(new object[] { 1, 295L, "4" }, new object[] { Sent(from, 1224), DM.Inst.UserInfoData.DiamondCount, Text(row, "Anchor_R/Offset/ButtonUI/Immediate/LabelOffset/CountLabel") });

		// finish now, after the confirm: level 2, which the territory's timers do not count again
		Tap(row, "Anchor_R/Offset/ButtonUI/Immediate");
		Play.Tap(Alert(), "OkBtn");
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1221) == 1 && !Loading() && territory.GetResearchData(2001).ResearchStatus == GLEnum.BuildingStatus.Completed));
		TheGame.Pump(2);
		Assert.Equal(new object[] { 2, 291L }, new object[] { territory.GetTechnologyLevel(2001), DM.Inst.UserInfoData.DiamondCount });
	}

	[Fact]
	public void AResearchEndsByTimeInTheTerritoryAndTheServerCountsItDone()
	{
		// one that ran out while the player was away: the territory reply counts it done
		((Dictionary<string, object>)((List<object>)TheGame.Server.Territory["ResearchList"])[0])["ResearchStatus"] = 0L;
		Assert.Equal(2, Enter().GetTechnologyLevel(2001));

		// one of 3 seconds runs out while the territory is the scene; the next is priced at the level reached (300 x 1.5 x 1.5 seconds)
		TerritoryData territory = Lab(5000, 3);
		Assert.Equal((1, GLEnum.BuildingStatus.Building), (territory.GetTechnologyLevel(2001), territory.GetResearchData(2001).ResearchStatus));
		Assert.True(TheGame.PumpUntil(() => territory.GetTechnologyLevel(2001) == 2, 2000));
		Play.Request(cb => GL.Inst.HttpNetMgr.StartTechResearch(2001, cb));
		Assert.Equal((2, 675L), (territory.GetTechnologyLevel(2001), territory.GetResearchData(2001).ResearchReqTime));
	}
	static Dictionary<string, object> Hero(long hiredID, long strengthPlus)
	{
		return new Dictionary<string, object> { { "HeroID", 1L }, { "HiredID", hiredID }, { "TerritoryID", 20001L }, { "HiredSection", 0L }, { "HiredTime", "2026-01-05 10:30:00" },
			{ "Level", 5L }, { "StrengthPlus", strengthPlus }, { "SkillList", new List<object>() } };
	}

	// The lord 40001 and 40002 with 10 strength more; a lord's strength adds half of it a point to the 100 gold an hour Agriculture makes a level.
	static TerritoryData Castle(string lordUpdateTime)
	{
		TheGame.Server.Territory["TerritoryHeroList"] = new List<object> { Hero(40001, 0), Hero(40002, 10) };
		TheGame.Server.Territory["LordHeroHiredID"] = 40001L;
		TheGame.Server.Territory["LordHeroUpdateTime"] = lordUpdateTime;
		return Enter("1102", "{'HeroSectionDataList':[{'ArmSection':0,'StatCoefType':6,'StrengthCoef':0.5}],'HeroSkillDataList':[],'HeroItemDataList':[],'ItemEquipEffectDataList':[],'ItemEnchantDataList':[],'HeroUnitDataList':[{'HeroID':1,'NameFmID':9,'Level':1,'Strength':12}]}",
			"1104", "{'TechDataList':[{'TechType':2001,'NameFmID':5,'MaxLevel':5,'EffectList':[{'EffectType':0,'EffectValue':100}]}]}");
	}

	static CastleInfoPopup CastlePopup(TerritoryData territory, GLEnum.CastleInfoType tab)
	{
		return Open<CastleInfoPopup>(p => { p.SelectedLandData = territory.GetLandData(GLEnum.TerritoryLandIndex.Land00); p.ActiveTab = tab; });
	}

	static CastleHeroItemUI[] HeroRows(PopupBase popup) { return popup.PopupRootObj.GetComponentsInChildren<CastleHeroItemUI>(); }

	[Fact]
	public void CastleInfoPopupShowsTheCastleAndItsFourTabsAndLeavesTheTerritoryAsItWas()
	{
		TerritoryData territory = Castle("0000-00-00 00:00:00");
		Action heroDataUpdated = territory.HeroDataUpdatedCallBack, lordUpdated = territory.LordHeroUpdatedCallBack;
		CastleInfoPopup popup = CastlePopup(territory, GLEnum.CastleInfoType.None);
		Transform frame = popup.PopupRootObj.transform.Find("PopupPanel/CommonFrameUI"), sections = popup.PopupRootObj.transform.Find("PopupPanel/ContentsUI/Anchor_MM/Offset");
		int tipWidth = Find(frame, "Tip/LabelOffset/TipLabel").GetComponent<UILabel>().width;
		Assert.Equal(new object[] { "Castle", "The heart of the territory.", GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.CastleInfoPopup, 3), true, false },
			new object[] { Text(frame, "Title/LabelOffset/TitleLabel"), Text(frame, "Tip/LabelOffset/TipLabel"), Text(frame, "TabUI/Tab3/LabelOffset/TabLabel"), Shown(sections, "State"), Shown(sections, "LordManage") });
		Assert.NotEqual(heroDataUpdated, territory.HeroDataUpdatedCallBack);

		// the lord tab: its tip narrowed for the tab's own space, its section and a row per hero; the state tab has the building's tip
		foreach (int tab in new[] { 1, 2, 3, 0 })
		{
			Tap(frame, "TabUI/Tab" + tab);
			Assert.Equal(new object[] { tab == 0 ? "The heart of the territory." : GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.CastleInfoPopup, tab),
				tab == 1 ? tipWidth - 130 : tipWidth, true, tab == 1, tab == 1 ? 2 : 0 }, new object[] { Text(frame, "Tip/LabelOffset/TipLabel"),
				Find(frame, "Tip/LabelOffset/TipLabel").GetComponent<UILabel>().width, Shown(frame, "TabUI/Tab" + tab + "/SelectSprite"), Shown(sections, "LordManage"), HeroRows(popup).Length });
		}
		Tap(frame, "CloseBtn");
		Assert.Equal(new object[] { heroDataUpdated, lordUpdated }, new object[] { territory.HeroDataUpdatedCallBack, territory.LordHeroUpdatedCallBack });
	}

	[Fact]
	public void CastleHeroRowsShowTheLordBonusesAndAppointANewLord()
	{
		TerritoryData territory = Castle("0000-00-00 00:00:00");
		CastleInfoPopup popup = CastlePopup(territory, GLEnum.CastleInfoType.LordManage);
		CastleHeroItemUI lord = HeroRows(popup)[0], other = HeroRows(popup)[1];
		string gold = "Anchor_M/Offset/TabUI/ResourceUI/LabelOffset/GoldLabel", food = "Anchor_M/Offset/TabUI/ResourceUI/LabelOffset/FoodLabel";
		long made = 700 * territory.GetTechnologyLevel(2001);
		// the lord's gold absolutely (7 times); the other's 12 times as a red rise, and no food either way
		Assert.Equal(new object[] { Btn(GLEnum.ButtonStringType.CastleResGold) + "   [ff9c00]" + made + "[-]", false, "PopupIcon_Up", "[" + CLConst.TEXT_RED_COLOR + "]71.43%[-]", "PopupIcon_Stay",
			true, true, false, true, false }, new object[] { Text(lord, gold), Shown(lord, gold + "/IconSprite"), Find(other, gold + "/IconSprite").GetComponent<UISprite>().spriteName,
			Text(other, gold + "/SubLabel"), Find(other, food + "/IconSprite").GetComponent<UISprite>().spriteName, Shown(lord, "Anchor_R/Offset/ButtonUI/Hiring"),
			Shown(lord, "Anchor_R/Offset/ButtonUI/ArmyUnit/ArmyUnit"), Shown(other, "Anchor_R/Offset/ButtonUI/ArmyUnit/ArmyUnit"), Shown(other, "Anchor_R/Offset/ButtonUI/Hire"),
			Shown(lord, "Anchor_M/Offset/TabUI/MilitaryUI") });

		// the military page on one row turns every row to it
		Tap(other, "Anchor_M/Offset/TabUI/BGSprite");
		Assert.Equal(new object[] { true, false, Btn(GLEnum.ButtonStringType.CastleMilTitle) }, new object[] { Shown(lord, "Anchor_M/Offset/TabUI/MilitaryUI"),
			Shown(lord, "Anchor_M/Offset/TabUI/ResourceUI"), Text(lord, "Anchor_M/Offset/TabUI/BaseUI/LabelOffset/TextLabel") });

		// the army corps and the hero's card
		Tap(lord, "Anchor_R/Offset/ButtonUI/ArmyUnit/ArmyUnit");
		MilitaryCorpsPopup corps = Play.Popup<MilitaryCorpsPopup>();
		Assert.Equal(new object[] { territory, 40001L }, new object[] { corps.CurrentTerritoryData, corps.SelectedHeroData.HiredID });
		corps.ClosePopup();
		Tap(other, "Anchor_L/Offset/ProfileUI/CommonHeroProfileUI(Clone)");
		HeroCardProfilePopup card = Play.Popup<HeroCardProfilePopup>();
		Assert.Equal("Selene", Play.Label(card, "NameLabel"));
		card.ClosePopup();

		// appoint 40002: the rows swap their buttons (the old lord's once the change time, now, has come on the client's clock)
		Tap(other, "Anchor_R/Offset/ButtonUI/Hire");
		Assert.True(TheGame.PumpUntil(() => territory.LordHeroHiredID == 40002 && Shown(lord, "Anchor_R/Offset/ButtonUI/Hire") && !Loading()));
		Assert.Equal(new object[] { 40002L, true, false }, new object[] { TheGame.Server.Territory["LordHeroHiredID"],
			Shown(other, "Anchor_R/Offset/ButtonUI/Hiring"), Shown(other, "Anchor_R/Offset/ButtonUI/Hire") });
	}
	static void Button(Transform row, string name) { Tap(row, "Anchor_R/Offset/ButtonUI/" + name); }

	[Fact]
	public void QuestTapsThatAskFirstSendNothingOnCancelAndRefusedOrdersShowTheirAlert()
	{
		// a mission ending with the hell army, and a reward that costs diamonds, ask first; cancel sends nothing
		int from = TheGame.Server.Requests.Count;
		Button(Row(QuestList(0, "'EndConditionList':[]", "'EndConditionList':[{'ConditionType':27}]")), "Accept");
		Assert.Equal(Msg(GLEnum.MessageStringType.QuestCallHellArmUnitTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "CancelBtn");
		Button(Row(QuestList(3, "'RewardCount':20", "'RewardCount':-20")), "Reward");
		Assert.Equal(Msg(GLEnum.MessageStringType.QuestRewardDiaConfirmTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "CancelBtn");
		TheGame.Pump(5);
		Assert.Equal(new[] { 0, 0 }, new[] { Sent(from, 1703), Sent(from, 1704) });

		// the server has it finished: its alert, then the list again, which ends the loading and drops the quest
		QuestListPopup popup = QuestList(0);
		((Dictionary<string, object>)((List<object>)TheGame.Server.Player["QuestList"])[0])["ProgressType"] = 4L;
		from = TheGame.Server.Requests.Count;
		Button(Row(popup), "Accept");
		Assert.True(TheGame.PumpUntil(() => Alert() != null));
		Assert.Equal(new object[] { Msg(GLEnum.MessageStringType.InvalidTargetTitle), true }, new object[] { Play.Label(Alert(), "TitleLabel"), Loading() });
		Play.Tap(Alert(), "OkBtn");
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1700) == 1 && !Loading() && Row(popup) == null));

		// a story not yet played to its end opens before the order
		TheGame.Server.Player["VisualNovelLogList"] = new List<object>();
		popup = QuestList(0);
		from = TheGame.Server.Requests.Count;
		Button(Row(popup), "Accept");
		Assert.True(TheGame.PumpUntil(() => Application.loadedLevelName == "VisualNovelScene"));
		Assert.Equal(new[] { 1, 0 }, new[] { Sent(from, 1710), Sent(from, 1703) });
	}

	[Fact]
	public void QuestProfileAbandonsAnOrderedQuestAndReplaysAFinishedQuestsStory()
	{
		Transform row = Row(QuestList(1, "'ReqTime':0", "'ReqTime':600"));
		Button(row, "Progress");
		Play.Tap(Play.Popup<QuestProfilePopup>(), "AbandonBtn");
		Assert.True(TheGame.PumpUntil(() => Shown(row, "Anchor_R/Offset/ButtonUI/Invalid") && !Loading()));
		Assert.Equal(2L, JsonUtil.GetLongValue((Dictionary<string, object>)((List<object>)TheGame.Server.Player["QuestList"])[0], "ProgressType"));

		// the replay tab holds the finished quest; its profile replays the story, but not one whose log has no end yet
		row = Row(QuestList(4, tab: GLEnum.QuestListType.Replay));
		Assert.True(Shown(row, "Anchor_R/Offset/ButtonUI/Rewarded"));
		object logs = TheGame.Server.Player["VisualNovelLogList"];
		TheGame.Server.Player["VisualNovelLogList"] = new List<object>();
		int from = TheGame.Server.Requests.Count;
		Tap(row, "Anchor_L/Offset/ProfileUI/CommonQuestProfileUI(Clone)");
		Play.Tap(Play.Popup<QuestProfilePopup>(), "AgainBtn");
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1710) == 1 && !Loading()));
		Assert.Equal("TerritoryScene", Application.loadedLevelName);
		TheGame.Server.Player["VisualNovelLogList"] = logs;
		Tap(row, "Anchor_L/Offset/ProfileUI/CommonQuestProfileUI(Clone)");
		Play.Tap(Play.Popup<QuestProfilePopup>(), "AgainBtn");
		Assert.True(TheGame.PumpUntil(() => Application.loadedLevelName == "VisualNovelScene"));
	}
	// The client's tech table: Agriculture (up to maxLevel), 2002 needing Agriculture Lv.5, 2003 taking over a month for 10 gold, 2004 costing 500 gold.
	static string Techs(int maxLevel)
	{
		return "{'TechDataList':[{'TechType':2001,'NameFmID':5,'MaxLevel':" + maxLevel + ",'ReqGold':200,'ReqFood':100,'ReqWood':100,'ReqIron':50,'ReqTime':300,"
			+ "'ResIncRate':1.5,'TimeIncRate':1.5},{'TechType':2002,'MaxLevel':5,'ReqTechList':[{'TechType':2001,'TechLevel':5}]},{'TechType':2003,'MaxLevel':5,'ReqGold':10,'ReqTime':3000000},"
			+ "{'TechType':2004,'MaxLevel':5,'ReqGold':500}]}";
	}

	[Fact]
	public void LaboratoryTapsTheRowChecksShowTheirMessageAndSendNothing()
	{
		TerritoryData territory = Lab(5000, 3600, 5);
		TheGame.Server.Player["DiamondCount"] = 0L;
		Play.Request(cb => GL.Inst.HttpNetMgr.TerritoryInfo(cb));
		LaboratoryTechItemUI running = TechRow(territory, 2001), month = TechRow(territory, 2003), needs = TechRow(territory, 2002);
		int from = TheGame.Server.Requests.Count;
		// no diamonds to finish (60) or reduce (5) the hour's research
		Tap(running, "Anchor_R/Offset/ButtonUI/Reduce");
		Assert.Equal(Msg(GLEnum.MessageStringType.LackDiamondConfirmTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "CancelBtn");
		Tap(running, "Anchor_R/Offset/ButtonUI/Immediate");
		Play.Tap(Alert(), "OkBtn");
		Assert.Equal(Msg(GLEnum.MessageStringType.LackDiamondConfirmTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "CancelBtn");
		// the one research line is busy
		Tap(month, "Anchor_R/Offset/ButtonUI/Research");
		Assert.Equal(Msg(GLEnum.MessageStringType.ExceedResearchLineConfirmTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "CancelBtn");
		// an inactive tech shows its lock and is turned away
		DM.Inst.SetTechnologyInactvie(2003);
		LaboratoryTechItemUI inactive = TechRow(territory, 2003);
		Tap(inactive, "Anchor_R/Offset/ButtonUI/Research");
		DM.Inst.SetTechnologyInactvie(2003);
		Assert.Equal(new object[] { true, Msg(GLEnum.MessageStringType.ResearchInactiveTitle) }, new object[] { Shown(inactive, "Anchor_R/Offset/ButtonUI/Research/LockSprite"), Play.Label(Alert(), "TitleLabel") });
		Play.Tap(Alert(), "OkBtn");
		// a tech whose condition is unmet says so, and its lack button opens its profile
		Tap(needs, "Anchor_R/Offset/ButtonUI/Lack");
		Assert.Equal(new object[] { true, false, 2002 }, new object[] { Shown(needs, "Anchor_M/Offset/ResourceUI/DescUI"), Shown(needs, "Anchor_R/Offset/ButtonUI/Research"),
			Play.Popup<TechProfilePopup>().SelectedTechnologyData.TechType });
		TheGame.Pump(5);
		Assert.Equal(from, TheGame.Server.Requests.Count);

		// cancel after the confirm: the server stops it and gives level 2's cost back
		Tap(running, "Anchor_M/Offset/CancelUI/Cancel");
		Play.Tap(Alert(), "OkBtn");
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1223) == 1 && !Loading()));
		Assert.Equal(new object[] { (long)GLEnum.BuildingStatus.Destroy, 5500L }, new object[] { JsonUtil.GetLongValue((Dictionary<string, object>)((List<object>)TheGame.Server.Territory["ResearchList"])[0], "ResearchStatus"),
			(long)Math.Round(territory.GoldCount) });
	}

	[Fact]
	public void LaboratoryRowsShowMaxLevelAndLackAndAskBeforeAMonthsResearch()
	{
		TerritoryData territory = Lab(300, 0, 1);
		LaboratoryTechItemUI max = TechRow(territory, 2001), dear = TechRow(territory, 2004), month = TechRow(territory, 2003);
		Assert.Equal(new object[] { true, true, false, false, CLConst.LACK_RESOURCES_COLOR, false, false }, new object[] { Shown(max, "Anchor_R/Offset/ResearchEndUI"),
			Shown(max, "Anchor_M/Offset/CompleteUI"), Shown(max, "Anchor_R/Offset/ButtonUI/Research"), Shown(max, "Anchor_R/Offset/ButtonUI/Lack"),
			Find(dear, "Anchor_M/Offset/ResourceUI/Gold/LabelOffset/CountLabel").GetComponent<UILabel>().color, Shown(dear, "Anchor_M/Offset/ResourceUI/DescUI"), Shown(dear, "Anchor_R/Offset/ButtonUI/Research") });
		// too few resources: the lack button offers the market, whose OK opens its info
		Tap(dear, "Anchor_R/Offset/ButtonUI/Lack");
		Assert.Equal(Msg(GLEnum.MessageStringType.LackResourcesConfirmTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "OkBtn");
		MarketInfoPopup market = Play.Popup<MarketInfoPopup>();
		Assert.Equal(GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.MarketInfoPopup) ?? "", Play.Label(market, "TitleLabel"));
		Play.Tap(market, "CloseBtn");

		// over a month asks first; the server's table no longer has the tech
		((List<object>)((Dictionary<string, object>)((Dictionary<string, object>)TheGame.Server.State["CodeData"])["1104"])["TechDataList"]).RemoveAt(2);
		int from = TheGame.Server.Requests.Count;
		Tap(month, "Anchor_R/Offset/ButtonUI/Research");
		Play.Tap(Alert(), "CancelBtn");
		TheGame.Pump(5);
		Assert.Equal(0, Sent(from, 1220));
		Tap(month, "Anchor_R/Offset/ButtonUI/Research");
		Assert.Equal(Msg(GLEnum.MessageStringType.OverOneMonthWarningTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "OkBtn");
		Assert.True(TheGame.PumpUntil(() => Sent(from, 1220) == 1 && Alert() != null));
		Assert.Equal(Msg(GLEnum.MessageStringType.ExceedMaxLevelTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "OkBtn");

		// the resources have gone meanwhile: the research button is turned away
		TheGame.Server.Territory["GoldCount"] = 0L;
		Play.Request(cb => GL.Inst.HttpNetMgr.TerritoryInfo(cb));
		Tap(month, "Anchor_R/Offset/ButtonUI/Research");
		Assert.Equal(Msg(GLEnum.MessageStringType.LackResourcesTitle), Play.Label(Alert(), "TitleLabel"));
		TheGame.Pump(5);
		Assert.Equal(1, Sent(from, 1220));
	}
	[Fact]
	public void CastleHeroRowsWaitOutTheLordChangeAndShowTheRefusals()
	{
		// a lord may be appointed again in 5 seconds: the other row counts down, then offers the appointment
		TerritoryData territory = Castle(DateTime.UtcNow.AddHours(9).AddSeconds(5).ToString("yyyy-MM-dd HH:mm:ss"));
		CastleHeroItemUI other = HeroRows(CastlePopup(territory, GLEnum.CastleInfoType.LordManage))[1];
		Assert.Equal(new object[] { true, false, true }, new object[] { Shown(other, "Anchor_R/Offset/ButtonUI/Waiting"), Shown(other, "Anchor_R/Offset/ButtonUI/Hire"),
			Text(other, "Anchor_R/Offset/ButtonUI/Waiting/LabelOffset/TimeLabel").StartsWith("00:00:0") });
		Assert.True(TheGame.PumpUntil(() => Shown(other, "Anchor_R/Offset/ButtonUI/Hire"), 2000));

		// a lord changed elsewhere meanwhile, then made lord elsewhere, then gone from the territory: the server's answers
		TheGame.Server.Territory["LordHeroUpdateTime"] = DateTime.UtcNow.AddHours(9).AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss");
		Tap(other, "Anchor_R/Offset/ButtonUI/Hire");
		Assert.True(TheGame.PumpUntil(() => Alert() != null));
		Assert.Equal(Msg(GLEnum.MessageStringType.HiringLordWaitingTitle), Play.Label(Alert(), "TitleLabel"));
		Play.Tap(Alert(), "OkBtn");
		TheGame.Server.Territory["LordHeroUpdateTime"] = "0000-00-00 00:00:00";
		TheGame.Server.Territory["LordHeroHiredID"] = 40002L;
		foreach (GLEnum.MessageStringType title in new[] { GLEnum.MessageStringType.AlreadyHiredHeroTitle, GLEnum.MessageStringType.InvalidTargetTitle })
		{
			Tap(other, "Anchor_R/Offset/ButtonUI/Hire");
			Assert.True(TheGame.PumpUntil(() => Alert() != null));
			Assert.Equal(new object[] { Msg(title), false, 40001L }, new object[] { Play.Label(Alert(), "TitleLabel"), Loading(), territory.LordHeroHiredID });
			Play.Tap(Alert(), "OkBtn");
			TheGame.Server.Territory["TerritoryHeroList"] = new List<object> { Hero(40001, 0) };
		}
	}
	[Fact]
	public void TheDefendersTurnHitsTheAttackerAndAHeroAttacksWithItsSkill()
	{
		// Selene's commander skill (7) and active skill (8, not always on); the defender's cavalry strategy, then its hit and Selene's
		string heroes = "{'HeroSectionDataList':[],'HeroSkillDataList':[{'SkillID':7,'NameFmID':7,'Probability':1},{'SkillID':8,'NameFmID':8,'Probability':0.5}],'HeroItemDataList':[],'ItemEquipEffectDataList':[],'ItemEnchantDataList':[],'HeroUnitDataList':[{'HeroID':1,'NameFmID':9,'ProfileSpriteName':'Selene'}]}";
		BattleUnitManager mgr = Battle("{'BattleRoundCountUserID':-1,'LeftUnitDataList':[{'HeroID':1,'UnitCount':1},{'ArmUnitType':1,'ArmSectionType':0,'UnitCount':10}],"
			+ "'RightUnitDataList':[{'ArmUnitType':2,'ArmSectionType':1,'UnitCount':10}],'BattleLogList':[{'TurnCommanderSkillDataList':[{'AttackFlag':0,'SkillID':7}],"
			+ "'TurnATKStrategyDataList':[{'AttackFlag':0,'ATKArmSection':1,'ATKCondition':1}],'TurnDataList':[{'AttackFlag':0,'ArmSectionType':1,'ATKArmUnitType':2,"
			+ "'TurnAttackTargetList':[{'ATKTGUnitType':1,'ATKTGReduceCount':4}]},{'AttackFlag':1,'ATKHeroID':1,'TurnActiveSkillList':[8],'TurnAttackTargetList':[{'ATKTGUnitType':2,'ATKTGReduceCount':3}]}]}]}", "1102", heroes);
		int finished = 0;
		mgr.BattleFinishCallback = () => finished++;
		Assert.True(TheGame.PumpUntil(() => Clones(Find(mgr.m_BattleBoardUI, "RightSide"), "TacticUI").Count == 3));
		TheGame.Pump(1);
		mgr.StartBattleTurn();
		TheGame.Pump(1);
		BattleUnitProfileUI[] left = Find(mgr, "LeftSide").GetComponentsInChildren<BattleUnitProfileUI>();
		List<Transform> rows = Clones(Find(mgr.m_BattleBoardUI, "Anchor_TR/RightStrategy"), "StrategyItem"), marks = Clones(Find(mgr.m_BattleBoardUI, "RightSide"), "TacticUI");
		Assert.Equal(new object[] { "Selene", "Selene", "6", 2, "[dd9c00](" + DM.Inst.GetHeroSkillData(7).Name + ")[-] " + Msg(GLEnum.MessageStringType.BattleStrategyCommander), 35f, true },
			new object[] { Find(left[0], "ProfileSprite").GetComponent<UISprite>().spriteName, Text(mgr.m_BattleUserInfoMng, "LeftSide/CommanderLabel"), Text(left[1], "CountLabel"),
			rows.Count, Text(rows[1], "LabelOffset/DescLabel"), marks[0].localPosition.y, Shown(mgr.m_BattleBoardUI, "RightSide/StrategyUI/Cavalry") });

		// Selene shouts her active skill as she hits; nobody falls, so the battle ends after its one round
		Transform garbage = mgr.m_GarbageUIObj.transform, horse = Find(mgr, "RightSide").GetComponentInChildren<BattleUnitProfileUI>().transform;
		Assert.True(TheGame.PumpUntil(() => Clones(garbage, "ShoutEffect").Exists(t => Text(t, "Label") == DM.Inst.GetHeroSkillData(8).Name) && Text(horse, "CountLabel") == "7"));
		Assert.True(TheGame.PumpUntil(() => finished == 1));
		UnityEngine.Object.Destroy(mgr.gameObject);
	}

	[Fact]
	public void BuildingProfileOfAnUnbuiltBuildingShowsLevelOnesConditionsAndAtTheTopItsOwn()
	{
		TerritoryData territory = Enter();
		// no laboratory yet: no buff, level 1's condition
		BuildingProfilePopupContentsUI ui = BuildingProfile(territory, new BuildingData(Json<JStruct.BuildingCodeData.BuildingData>("{'BuildingType':4,'MaxLevel':1,'NameFmID':1,'DescriptionFmID':2,'LevelDataList':["
			+ "{'Level':1,'BuffInfoFmID':4,'ReqBuildingList':[{'ReqBuildingType':2,'ReqBuildingLevel':1}],'ReqTechList':[],'EffectList':[]}]}")));
		Assert.Equal(new object[] { Btn(GLEnum.ButtonStringType.NullTextMark), "Castle Lv.1", Btn(GLEnum.ButtonStringType.LevelMark, 0) },
			new object[] { Text(ui, "Anchor_MM/Offset/Anchor_L/BuffInfoUI/BuffInfo/LabelOffset/InfoLabel"), Text(ui, "Anchor_MM/Offset/Anchor_L/ConditionUI/Condition/LabelOffset/ConditionLabel"),
			Text(ui, "Anchor_MM/Offset/Anchor_L/ProfileUI/CommonBuildingProfileUI(Clone)/LevelLabel") });
		// the seed's farm has no level 2: its level 1 asks nothing
		ui = BuildingProfile(territory, DM.Inst.GetBuildingData(GLEnum.BuildingType.Farm));
		Assert.Equal("", Text(ui, "Anchor_MM/Offset/Anchor_L/ConditionUI/Condition/LabelOffset/ConditionLabel"));
	}
}

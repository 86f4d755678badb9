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
		foreach (Transform t in parent) if (t.name == name + "(Clone)" && t.gameObject.activeSelf) list.Add(t);
		return list;
	}

	[Fact]
	public void TheBattleReplayPlacesTheUnitsPlaysEachRoundAndReplays()
	{
		TheGame.Start();
		DM.CodeDataExtractor.ExtractFormatData(JsonUtil.Serialize(((Dictionary<string, object>)TheGame.Server.State["CodeData"])["1112"]));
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
}

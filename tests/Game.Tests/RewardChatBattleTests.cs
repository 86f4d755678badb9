/*
 * Checks the ordering and text rules of reward and chat data, and the parsing of a battle log
 * reply. Rewards and messages are ordered by List.Sort, so the types' own comparisons decide the
 * result. The chat test writes an English language file, switches to it and reinitializes
 * LocalStringMgr, then restores the earlier language in finally, because later tests read strings
 * through the same manager. The battle log test sends requests through HttpNetMgr and inspects
 * DM.Inst.BattleLogInfoData afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static GameData;
using R = GLEnum.QuestRewardType;

public class RewardChatBattleTests
{
	[Fact]
	public void RewardsSortByTypeRankWithUnlistedTypesLast()
	{
		// The input is the exact reverse of the expected order, and every amount is 1, so only the
		// type rank can produce the asserted result.
		List<CommonRewardBase> rewards = new List<R> { R.HeroItem, R.ArmUnit, R.HeroDrillCard, R.TradeGoods, R.Gold, R.Diamond }.ConvertAll(type => new CommonRewardBase(type, 1));
		rewards.Sort();
		Assert.Equal(new[] { R.Diamond, R.Gold, R.TradeGoods, R.HeroDrillCard, R.ArmUnit, R.HeroItem }, rewards.ConvertAll(r => r.RewardType));
	}

	/// <summary>
	/// Builds a common-channel message in which only the ID and the minute of CreatedTime vary, so
	/// a sort can only compare on those two.
	/// </summary>
	static ChattingMessageData Message(long id, int minute)
	{
		return new ChattingMessageData { MessageID = id, UserNickName = "Bob", TargetNickName = "Amy", MessageContents = "hi", MessageType = GLEnum.ChattingMessageType.Common, CreatedTime = new DateTime(2026, 1, 1, 12, minute, 0) };
	}

	[Fact]
	public void ChatSortsByTimeThenByMessageID()
	{
		// Messages 3 and 1 share minute 5. The expected order 2, 1, 3 puts minute 1 first and then
		// breaks the tie by the lower ID.
		List<ChattingMessageData> messages = new List<ChattingMessageData> { Message(3, 5), Message(2, 1), Message(1, 5) };
		messages.Sort();
		Assert.Equal(new[] { 2L, 1L, 3L }, messages.ConvertAll(m => m.MessageID));
	}

	[Fact]
	public void ChatLinesTakeTheChannelFormatColourAndSender()
	{
		LoadCodeTables();
		// A language file with chat formats ({0} colour, {1} text, {2} end, {3} time colour, {4} time, {5} end).
		DM.Inst.SaveLangXMLToFile(SystemLanguage.English, ("<resources><data name='KingdomActionName' type='simple'/><data name='PopupTitle' type='simple'/><data name='PopupTabTitle' type='multi'/>"
			+ "<data name='PopupTipString' type='multi'/><data name='MessageString' type='simple'/><data name='ButtonString' type='simple'><string tag='ChatMessageFormat'>{0}{1}{2} {3}{4}{5}</string>"
			+ "<string tag='ChatMessageKingdomFormat'>K {0}{1}{2}</string><string tag='ChatPrivateMessageFormat'>{0}{1} {2}{3}</string><string tag='ChattingPrivateTo'>To</string>"
			+ "<string tag='ChattingPrivateFrom'>From</string></data></resources>").Replace('\'', '"'));
		// The current language is kept so finally can put it back.
		ConfigData config = DM.Inst.ConfigData;
		SystemLanguage language = config.LanguageCode;
		config.SavedLanguageCode = SystemLanguage.English;
		// Init runs after SavedLanguageCode is switched, so the string tables are read again with
		// English selected.
		GL.Inst.LocalStringMgr.Init();
		try
		{
			ChattingMessageData m = Message(1, 0);
			// With the Common format {0}{1}{2} {3}{4}{5}, the expected line is the sender prefix,
			// a colour tag, the text, an end tag, a space, then the time wrapped in its own colour
			// and end tags.
			Assert.Equal("[ Bob ] [ffe400]hi[-] [a0a0a0]" + GL.Inst.TimeMgr.TimeString(m.CreatedTime) + "[-]", m.GetMessageContentsForUI(true, GLEnum.ChattingMessageType.Common));
			// The kingdom format has no time slots, so this line ends right after the text.
			Assert.Equal("[ Bob ] K [ffffff]hi[-]", m.GetMessageContentsForUI(false, GLEnum.ChattingMessageType.Kingdom));
			// A private line names the target with the To word when the flag is true, and the
			// sender with the From word when it is false.
			Assert.Equal("[e66cff][To Amy] hi[-]", m.GetPrivateMessageContentsForUI(true, GLEnum.ChattingMessageType.Common));
			Assert.Equal("[e66cff][From Bob] hi[-]", m.GetPrivateMessageContentsForUI(false, GLEnum.ChattingMessageType.Common));
			// A system notice drops the sender; outside the common channel the time shows the date.
			m.MessageClass = GLEnum.ChattingMessageClass.Notice;
			m.MessageType = GLEnum.ChattingMessageType.Guild;
			// Channel None is passed here, and the notice's own colour replaces the common one.
			Assert.Equal("[ff9c00]hi[-] [a0a0a0]" + GL.Inst.TimeMgr.DateTimeShortString(m.CreatedTime) + "[-]", m.GetMessageContentsForUI(false, GLEnum.ChattingMessageType.None));
		}
		finally
		{
			// Runs even when an assert fails: the saved language goes back to Unknown, the
			// language code is restored, and Init reloads the strings.
			config.SavedLanguageCode = SystemLanguage.Unknown;
			config.LanguageCode = language;
			GL.Inst.LocalStringMgr.Init();
		}
	}

	[Fact]
	public void ABattleLogReplyFillsTheReplayData()
	{
		TheGame.Start();
		// The seed player's log 9; an unknown log is refused and leaves the last one.
		Assert.Equal(0, Play.Request(cb => GL.Inst.HttpNetMgr.MessageBattleLogInfo(9, 0, GLEnum.BattleResultType.Win, cb)).ResCode);
		BattleLogInfoData log = DM.Inst.BattleLogInfoData;
		// Assert.Same compares references, so the refused request must have left the stored object
		// itself in place.
		Assert.Equal((int)ResError.NOT_DEFINED, Play.Request(cb => GL.Inst.HttpNetMgr.MessageBattleLogInfo(8, 0, GLEnum.BattleResultType.Lose, cb)).ResCode);
		Assert.Same(log, DM.Inst.BattleLogInfoData);
		Assert.Equal((9L, GLEnum.BattleResultType.Win, 10002L, -1L), (log.LogID, log.Result, log.AttackUserID, log.BattleRoundCountUserID));
		// The hero in the line-up is not counted as troops.
		Assert.Equal((3, 35L, 8L), (log.LeftUnitDataList.Count, log.LeftArmInfoData.GetArmUnitCount(GLEnum.ArmSectionType.Infantry), log.RightArmInfoData.GetArmUnitCount(GLEnum.ArmSectionType.Cavalry)));
		BattleLogInfoData.TurnData turn = log.BattleLogList[0].TurnDataList[0];
		// From the first turn of the first battle: attacker hero 1, first active skill 1, and a
		// first target of unit type 3 with hero ID -1.
		Assert.Equal((1, 1, 3, -1), (turn.TurnAttackData.ATKHeroID, turn.TurnActiveSkillList[0], turn.TurnAttackTargetList[0].ATKTGUnitType, turn.TurnAttackTargetList[0].ATKTGHeroID));
	}
}

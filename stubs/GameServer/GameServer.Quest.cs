// Stand-in for the game server's quest and visual novel log requests (not rebuilt): the seed player's quests.
using System.Collections.Generic;

public partial class GameServer
{
	private Dictionary<string, object> UserQuest(Dictionary<string, object> request)
	{
		foreach (Dictionary<string, object> quest in (List<object>)Player["QuestList"])
		{
			if (JsonUtil.GetLongValue(quest, "OrderedID") == JsonUtil.GetLongValue(request, "OrderedID")) return quest;
		}
		return null;
	}

	/// <summary>
	/// The quest table's mission of the player's quest (CodeData 1106).
	/// </summary>
	private Dictionary<string, object> Mission(Dictionary<string, object> userQuest)
	{
		foreach (Dictionary<string, object> quest in (List<object>)Dict(Dict(State["CodeData"])["1106"])["QuestDataList"])
		{
			if (!quest["QuestID"].Equals(userQuest["QuestID"])) continue;
			foreach (Dictionary<string, object> mission in (List<object>)quest["MissionDataList"])
			{
				if (mission["MissionID"].Equals(userQuest["MissionID"])) return mission;
			}
		}
		return null;
	}

	[Protocol(1700)]
	private void QuestList(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		reply["QuestList"] = Player["QuestList"];
	}

	/// <summary>
	/// A quest not yet finished takes the progress type asked for; its mission starts now.
	/// </summary>
	[Protocol(1703)]
	private void QuestProgressOrder(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Dictionary<string, object> quest = UserQuest(request);
		reply["QuestResCode"] = QuestProgressOrderCBData.QUEST_ORDER_FAIL_INVALID;
		if (quest == null || JsonUtil.GetIntValue(quest, "ProgressType") == (int)GLEnum.QuestProgressType.Finish) return;
		quest["ProgressType"] = request["ProgressType"];
		quest["MissionStartTime"] = Now;
		reply["QuestResCode"] = QuestProgressOrderCBData.QUEST_ORDER_SUCCESS;
		reply["ProgressType"] = quest["ProgressType"];
		reply["MissionStartTime"] = quest["MissionStartTime"];
		AddResources(reply);
	}

	/// <summary>
	/// An ordered quest whose mission time has passed ends; its mission's diamond and resource
	/// rewards are given.
	/// </summary>
	[Protocol(1704)]
	private void QuestProgressEnd(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Dictionary<string, object> quest = UserQuest(request);
		Dictionary<string, object> mission = quest == null ? null : Mission(quest);
		reply["QuestResCode"] = QuestProgressEndCBData.QUEST_END_FAIL_INVALID;
		if (mission == null || JsonUtil.GetIntValue(quest, "ProgressType") != (int)GLEnum.QuestProgressType.Ordered
			|| ParseTime(quest["MissionStartTime"]).AddSeconds(JsonUtil.GetLongValue(mission, "ReqTime")) > Now) return;

		quest["ProgressType"] = GLEnum.QuestProgressType.Finish;
		foreach (Dictionary<string, object> reward in (List<object>)mission["MissionRewardList"])
			GrantReward(reward);
		reply["QuestResCode"] = QuestProgressEndCBData.QUEST_END_SUCCESS;
		reply["DiamondCount"] = Player["DiamondCount"];
		AddResources(reply);
	}

	/// <summary>
	/// A diamond or resource reward (RewardType, RewardCount) goes to the player or the territory.
	/// </summary>
	private void GrantReward(Dictionary<string, object> reward)
	{
		GLEnum.QuestRewardType rewardType = (GLEnum.QuestRewardType)JsonUtil.GetIntValue(reward, "RewardType");
		Dictionary<string, object> owner = rewardType == GLEnum.QuestRewardType.Diamond ? Player : Territory;
		string key = rewardType == GLEnum.QuestRewardType.Diamond ? "DiamondCount" : rewardType + "Count";
		if (owner.ContainsKey(key)) owner[key] = JsonUtil.GetLongValue(owner, key) + JsonUtil.GetLongValue(reward, "RewardCount");
	}

	[Protocol(1710)]
	private void VisualNovelLogList(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		reply["VisualNovelLogList"] = ((List<object>)Player["VisualNovelLogList"]).FindAll(log => Dict(log)["VisualNovelID"].Equals(request["VisualNovelID"]));
	}
}

// Stand-in for the game server's research requests (not rebuilt): one research line in the seed's territory.
using System;
using System.Collections.Generic;

public partial class GameServer
{
	private Dictionary<string, object> ManageInfo	{ get { return Dict(Dict(State["CodeData"])["1109"]); } }

	/// <summary>
	/// The researches of the territory, a finished one counted done (its level up).
	/// </summary>
	private List<object> Researches
	{
		get
		{
			foreach (Dictionary<string, object> research in (List<object>)Territory["ResearchList"])
			{
				if (JsonUtil.GetIntValue(research, "ResearchStatus") == (int)GLEnum.BuildingStatus.Building && RemainingSeconds(research) <= 0)
					EndResearch(research);
			}
			return (List<object>)Territory["ResearchList"];
		}
	}

	private static long RemainingSeconds(Dictionary<string, object> research)
	{
		return (long)Math.Ceiling((ParseTime(research["ResearchStartTime"]).AddSeconds(JsonUtil.GetLongValue(research, "ResearchReqTime")) - Now).TotalSeconds);
	}

	private static void EndResearch(Dictionary<string, object> research)
	{
		research["TechLevel"] = JsonUtil.GetLongValue(research, "TechLevel") + 1;
		research["ResearchStatus"] = GLEnum.BuildingStatus.Completed;
	}

	/// <summary>
	/// The running research of that tech, or null.
	/// </summary>
	private Dictionary<string, object> RunningResearch(Dictionary<string, object> request)
	{
		foreach (Dictionary<string, object> research in Researches)
		{
			if (JsonUtil.GetIntValue(research, "TechType") == JsonUtil.GetIntValue(request, "TechType")
				&& JsonUtil.GetIntValue(research, "ResearchStatus") == (int)GLEnum.BuildingStatus.Building) return research;
		}
		return null;
	}

	/// <summary>
	/// The research keys ExtractTechResearchData reads, and the notify keys ResetNotifyTimer reads
	/// (NotifyVariable -1 when the research no longer runs).
	/// </summary>
	private void AddResearch(Dictionary<string, object> reply, Dictionary<string, object> research)
	{
		AddEntry(reply, research);
		bool running = JsonUtil.GetIntValue(research, "ResearchStatus") == (int)GLEnum.BuildingStatus.Building;
		reply["NotifyVariable"] = running ? research["TechType"] : -1;
		reply["NotifyTerritoryNameValue"] = Territory["TerritoryNameValue"];
		reply["NotifyEndTime"] = ParseTime(research["ResearchStartTime"]).AddSeconds(JsonUtil.GetLongValue(research, "ResearchReqTime"));
		reply["DiamondCount"] = Player["DiamondCount"];
		AddResources(reply);
	}

	/// <summary>
	/// The tech's cost and time at the next level: the table's base, compounded by its rate for each
	/// level already researched (as TechnologyData reads the table).
	/// </summary>
	private static long TechCost(Dictionary<string, object> tech, string key, string rateKey, long level)
	{
		return (long)Math.Round(JsonUtil.GetLongValue(tech, key) * Math.Pow(1 + JsonUtil.GetDoubleValue(tech, rateKey), level));
	}

	private bool PayResources(Dictionary<string, object> tech, long level, int sign)
	{
		foreach (string resource in new string[] { "Gold", "Food", "Wood", "Iron" })
		{
			if (sign < 0 && JsonUtil.GetDoubleValue(Territory, resource + "Count") < TechCost(tech, "Req" + resource, "ResIncRate", level)) return false;
		}
		foreach (string resource in new string[] { "Gold", "Food", "Wood", "Iron" })
			Territory[resource + "Count"] = JsonUtil.GetDoubleValue(Territory, resource + "Count") + sign * TechCost(tech, "Req" + resource, "ResIncRate", level);
		return true;
	}

	private Dictionary<string, object> Tech(int techType)
	{
		foreach (Dictionary<string, object> tech in (List<object>)Dict(Dict(State["CodeData"])["1104"])["TechDataList"])
		{
			if (JsonUtil.GetIntValue(tech, "TechType") == techType) return tech;
		}
		return null;
	}

	/// <summary>
	/// One research at a time; a tech of the table below its max level; its resources paid.
	/// </summary>
	[Protocol(1220)]
	private void StartTechResearch(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		int techType = JsonUtil.GetIntValue(request, "TechType");
		Dictionary<string, object> tech = Tech(techType);
		Dictionary<string, object> research = EntryOf(Researches, "TechType", techType);
		long level = research == null ? 0 : JsonUtil.GetLongValue(research, "TechLevel");
		StartTechResearchCBData.ResearchResult resCode = StartTechResearchCBData.ResearchResult.OK;

		if (RunningResearch(request) != null) resCode = StartTechResearchCBData.ResearchResult.FAI_ALREADY_EXIST_TECH;
		else if (Researches.Exists(entry => JsonUtil.GetIntValue(Dict(entry), "ResearchStatus") == (int)GLEnum.BuildingStatus.Building))
			resCode = StartTechResearchCBData.ResearchResult.FAIL_LINE_COUNT;
		else if (tech == null || level >= JsonUtil.GetLongValue(tech, "MaxLevel")) resCode = StartTechResearchCBData.ResearchResult.FAIL_INVALID_LEVEL;
		else if (!PayResources(tech, level, -1)) resCode = StartTechResearchCBData.ResearchResult.FAIL_NOT_ENOUGH_RES;
		else
		{
			if (research == null)
			{
				research = new Dictionary<string, object> { { "TechType", (long)techType }, { "TechLevel", 0L } };
				((List<object>)Territory["ResearchList"]).Add(research);
			}
			research["ResearchStatus"] = GLEnum.BuildingStatus.Building;
			research["ResearchStartTime"] = Now;
			research["ResearchReqTime"] = TechCost(tech, "ReqTime", "TimeIncRate", level);
		}

		reply["ResearchResCode"] = resCode;
		if (research != null) AddResearch(reply, research);
	}

	/// <summary>
	/// Ends the research now for a diamond per TaskSecondsPerDiamond seconds left.
	/// </summary>
	[Protocol(1221)]
	private void ImmediateResearch(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Dictionary<string, object> research = RunningResearch(request);
		ImmediateResearchCBData.ResearchResult resCode = ImmediateResearchCBData.ResearchResult.FAIL_NO_SUCH_TRAGET;
		if (research != null)
		{
			long diaCount = (long)Math.Ceiling(RemainingSeconds(research) / JsonUtil.GetDoubleValue(ManageInfo, "TaskSecondsPerDiamond")) - JsonUtil.GetLongValue(ManageInfo, "DiscountReqDiaCount");
			resCode = ImmediateResearchCBData.ResearchResult.FAIL_NOT_ENOUGH_DIA;
			if ((long)Player["DiamondCount"] >= diaCount)
			{
				Player["DiamondCount"] = (long)Player["DiamondCount"] - Math.Max(diaCount, 0);
				research["ResearchReqTime"] = (long)(Now - ParseTime(research["ResearchStartTime"])).TotalSeconds;
				EndResearch(research);
				resCode = ImmediateResearchCBData.ResearchResult.OK;
			}
			AddResearch(reply, research);
		}
		reply["ResearchResCode"] = resCode;
	}

	/// <summary>
	/// Stops the research and gives its resources back.
	/// </summary>
	[Protocol(1223)]
	private void CancelTechResearch(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Dictionary<string, object> research = RunningResearch(request);
		reply["CancelResCode"] = CancelTechResearchCBData.ResearchResult.FAIL_NO_SUCH_TRAGET;
		if (research == null) return;
		research["ResearchStatus"] = GLEnum.BuildingStatus.Destroy;
		PayResources(Tech(JsonUtil.GetIntValue(research, "TechType")), JsonUtil.GetLongValue(research, "TechLevel"), 1);
		reply["CancelResCode"] = CancelTechResearchCBData.ResearchResult.OK;
		AddResearch(reply, research);
	}

	/// <summary>
	/// Takes TaskSecondsRedRate of the time left off the research for TaskSecondsRedDiaCount
	/// diamonds.
	/// </summary>
	[Protocol(1224)]
	private void ReduceResearch(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		Dictionary<string, object> research = RunningResearch(request);
		long diaCount = JsonUtil.GetLongValue(ManageInfo, "TaskSecondsRedDiaCount");
		reply["ReduceResCode"] = ReduceResearchCBData.ResearchResult.FAIL_NO_SUCH_TRAGET;
		if (research == null) return;
		reply["ReduceResCode"] = ReduceResearchCBData.ResearchResult.FAIL_NOT_ENOUGH_DIA;
		if ((long)Player["DiamondCount"] >= diaCount)
		{
			Player["DiamondCount"] = (long)Player["DiamondCount"] - diaCount;
			research["ResearchReqTime"] = JsonUtil.GetLongValue(research, "ResearchReqTime") - (long)(RemainingSeconds(research) * JsonUtil.GetDoubleValue(ManageInfo, "TaskSecondsRedRate"));
			reply["ReduceResCode"] = ReduceResearchCBData.ResearchResult.OK;
		}
		AddResearch(reply, research);
	}
}

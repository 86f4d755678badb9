// Stand-in for the game server's cancel requests (not rebuilt): a build or drill in progress is dropped and its cost given back.
using System;
using System.Collections.Generic;
using System.Globalization;

public partial class GameServer
{
	/// <summary>
	/// Cancels the build in progress on LandID (CancelResCode 1 when none): the cost of the level
	/// being built goes back to the territory; a new building (level 0) leaves the land empty, a
	/// level-up keeps the old level. The reply is the land's row as the cancel left it (level 0 for
	/// a land now empty), the resources, the hero line count and the next build alert.
	/// </summary>
	[Protocol(1213)]
	private void CancelConstruction(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		List<object> lands = (List<object>)Territory["LandList"];
		Dictionary<string, object> land = EntryOf(lands, "LandID", request["LandID"]);
		bool cancel = land != null && JsonUtil.GetIntValue(land, "BuildingStatus") == (int)GLEnum.BuildingStatus.Building;
		if (cancel)
		{
			int level = JsonUtil.GetIntValue(land, "BuildingLevel");
			Dictionary<string, object> building = EntryOf(Dict(Dict(State["CodeData"])["1101"])["BuildingDataList"], "BuildingType", land["BuildingType"]);
			Refund(EntryOf(building["LevelDataList"], "Level", level + 1), "Req", 1);
			land["BuildingStatus"] = (long)GLEnum.BuildingStatus.Completed;
			if (level == 0) lands.Remove(land);
			AddNotify(lands.FindAll(entry => JsonUtil.GetIntValue(Dict(entry), "BuildingStatus") == (int)GLEnum.BuildingStatus.Building), "Build", "BuildingType", reply);
		}
		reply["CancelResCode"] = cancel ? 0 : 1;
		reply["BuildingType"] = GLEnum.BuildingType.None;
		reply["BuildingStatus"] = GLEnum.BuildingStatus.Destroy;
		if (land != null)
			AddEntry(reply, land);
		reply["HiringHeroLineCount"] = Territory["HiringHeroLineCount"];
		AddResources(reply);
	}

	/// <summary>
	/// Cancels the drill of UnitType in progress (CancelResCode 1 when none): the drill cost of its
	/// units goes back to the territory and the drill is dropped. The reply is the drill as left,
	/// the unit's count and the next drill alert.
	/// </summary>
	[Protocol(1234)]
	private void CancelArmUnitDrill(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		List<object> drills = (List<object>)Territory["DrillList"];
		Dictionary<string, object> drill = EntryOf(drills, "UnitType", request["UnitType"]);
		bool cancel = drill != null && JsonUtil.GetIntValue(drill, "DrillStatus") == (int)GLEnum.BuildingStatus.Building;
		if (cancel)
		{
			Refund(EntryOf(Dict(Dict(State["CodeData"])["1103"])["ArmUnitDataList"], "ArmUnitType", request["UnitType"]), "DrillReq", JsonUtil.GetDoubleValue(drill, "DrillCount"));
			drills.Remove(drill);
			AddNotify(drills.FindAll(entry => JsonUtil.GetIntValue(Dict(entry), "DrillStatus") == (int)GLEnum.BuildingStatus.Building), "Drill", "UnitType", reply);
		}
		reply["CancelResCode"] = cancel ? 0 : 1;
		reply["DrillStatus"] = GLEnum.BuildingStatus.Destroy;
		if (drills.Contains(drill))
			AddEntry(reply, drill);
		Dictionary<string, object> units = EntryOf(Territory["ArmUnitList"], "UnitType", request["UnitType"]);
		reply["TotalUnitCount"] = units == null ? 0 : units["UnitCount"];
	}

	private static Dictionary<string, object> EntryOf(object list, string key, object value)
	{
		return (Dictionary<string, object>)((List<object>)list).Find(entry => JsonUtil.GetLongValue(Dict(entry), key) == Convert.ToInt64(value));
	}

	/// <summary>
	/// Gives a cost back to the territory: count times its Gold to Iron amounts (keys prefix + name).
	/// </summary>
	private void Refund(Dictionary<string, object> cost, string prefix, double count)
	{
		foreach (string resource in new string[] { "Gold", "Food", "Wood", "Iron" })
			Territory[resource + "Count"] = JsonUtil.GetDoubleValue(Territory, resource + "Count") + count * JsonUtil.GetDoubleValue(cost, prefix + resource);
	}

	/// <summary>
	/// The one alert the client keeps for a kind of task: the task in progress that ends first
	/// ({prefix}StartTime + {prefix}ReqTime), or NotifyVariable -1 when none is left.
	/// </summary>
	private void AddNotify(List<object> tasks, string prefix, string variable, Dictionary<string, object> reply)
	{
		reply["NotifyVariable"] = -1;
		foreach (Dictionary<string, object> task in tasks)
		{
			DateTime end = DateTime.ParseExact(JsonUtil.GetStringValue(task, prefix + "StartTime"), TimeManager.DATETIME_FORMAT, CultureInfo.InvariantCulture)
				.AddSeconds(JsonUtil.GetDoubleValue(task, prefix + "ReqTime"));
			if (reply.ContainsKey("NotifyEndTime") && end >= (DateTime)reply["NotifyEndTime"]) continue;
			reply["NotifyVariable"] = task[variable];
			reply["NotifyTerritoryNameValue"] = Territory["TerritoryNameValue"];
			reply["NotifyEndTime"] = end;
		}
	}
}

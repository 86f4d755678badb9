// Stand-in for the game server's territory and kingdom requests (not rebuilt): the seed's one territory and its kingdoms.
using System;
using System.Collections.Generic;

public partial class GameServer
{
	private static readonly string[] RESOURCES = { "Gold", "Food", "Wood", "Iron", "Goods", "HeroDrill" };
	private static readonly string[] STORAGES = { "ResStorageCount", "ResStorageCount", "ResStorageCount", "ResStorageCount", "TradeGoodsStorageCount", "HeroDrillStorageCount" };

	private static string Rate(string resource)
	{
		return resource + (resource == "Goods" || resource == "HeroDrill" ? "CountPerDay" : "CountPerHour");
	}

	/// <summary>
	/// Brings each count up to now, before a request's handler runs: what its rate gave since its
	/// update time, up to its storage, as the client reckons it. A count with no update time starts now.
	/// </summary>
	private void AccrueResources()
	{
		for (int i = 0; i < RESOURCES.Length; ++i)
		{
			string count = RESOURCES[i] + "Count";
			object updated;
			if (Territory.TryGetValue(count + "UpdatedTime", out updated))
			{
				TimeSpan elapsed = Now - ParseTime(updated);
				double value = JsonUtil.GetDoubleValue(Territory, count), storage = JsonUtil.GetDoubleValue(Territory, STORAGES[i]);
				double accrued = JsonUtil.GetDoubleValue(Territory, Rate(RESOURCES[i])) * (i < 4 ? elapsed.TotalHours : elapsed.TotalDays);
				if (accrued > 0) Territory[count] = value + Math.Max(Math.Min(accrued, storage - value), 0);
			}
			Territory[count + "UpdatedTime"] = Now;
		}
	}

	/// <summary>
	/// The resource keys ExtractResourceData reads, each count with its update time.
	/// </summary>
	private void AddResources(Dictionary<string, object> reply)
	{
		reply["ResStorageCount"] = Territory["ResStorageCount"];
		foreach (string resource in RESOURCES)
		{
			reply[resource + "Count"] = Territory[resource + "Count"];
			reply[resource + "CountUpdatedTime"] = Territory[resource + "CountUpdatedTime"];
			reply[Rate(resource)] = Territory[Rate(resource)];
		}
	}

	private Dictionary<string, object> Find(string listKey, string idKey, long id)
	{
		return EntryOf(Territory[listKey], idKey, id);
	}

	/// <summary>
	/// Only the player's one territory can be made current.
	/// </summary>
	[Protocol(1202)]
	private void SetCurrentTerritory(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		if (JsonUtil.GetLongValue(request, "TerritoryID") != (long)Territory["TerritoryID"])
			Fail(reply, ResError.NOT_DEFINED, "No such territory.");
	}

	[Protocol(1201)]
	private void TerritoryInfo(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		AddEntry(reply, Territory);
		reply["ResearchList"] = Researches;
		Dictionary<string, object> kingdom = EntryOf(State["Kingdoms"], "KingdomID", Territory["KingdomID"]);
		reply["IsBeginnerKingdom"] = kingdom["IsBeginnerFlag"];
		reply["KingdomCrackStartTime"] = kingdom["KingdomCrackStartTime"];
		reply["DiamondCount"] = Player["DiamondCount"];
		AddResources(reply);
	}

	/// <summary>
	/// The running tasks of the kind asked for (building, research, drill), each with its end time.
	/// </summary>
	[Protocol(1206)]
	private void NotifyInfo(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		string[][] tasks = { new string[] { "LandList", "BuildingType", "BuildingStatus", "Build" },
			new string[] { "ResearchList", "TechType", "ResearchStatus", "Research" }, new string[] { "DrillList", "UnitType", "DrillStatus", "Drill" } };
		int notifyType = JsonUtil.GetIntValue(request, "NotifyType");
		List<object> notifyList = new List<object>();
		if (notifyType >= 0 && notifyType < tasks.Length)
		{
			string[] task = tasks[notifyType];
			foreach (Dictionary<string, object> entry in (List<object>)Territory[task[0]])
			{
				if (JsonUtil.GetIntValue(entry, task[2]) != (int)GLEnum.BuildingStatus.Building) continue;
				notifyList.Add(new Dictionary<string, object> { { "NotifyVariable", entry[task[1]] }, { "NotifyTerritoryNameValue", Territory["TerritoryNameValue"] },
					{ "NotifyEndTime", ParseTime(entry[task[3] + "StartTime"]).AddSeconds(JsonUtil.GetLongValue(entry, task[3] + "ReqTime")) } });
			}
		}
		reply["NotifyList"] = notifyList;
	}

	[Protocol(1209)]
	private void TerritoryCrackList(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		reply["TerritoryCrackList"] = Territory["TerritoryCrackList"];
	}

	[Protocol(1253)]
	private void TerritoryHeroList(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		reply["TerritoryHeroList"] = Territory["TerritoryHeroList"];
	}

	/// <summary>
	/// A hero of the territory that is not its lord already becomes the lord, once LordHeroUpdateTime
	/// (when a change is allowed again) has come.
	/// </summary>
	[Protocol(1303)]
	private void HireLordHero(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		long hiredID = JsonUtil.GetLongValue(request, "HiredID");
		int resCode = NTResultCode.SUCCESS;
		if (Find("TerritoryHeroList", "HiredID", hiredID) == null) resCode = NTResultCode.INVALID_TARGET;
		else if ((long)Territory["LordHeroHiredID"] == hiredID) resCode = NTResultCode.ALREADY_HIRED_HERO;
		else if (ParseTime(Territory["LordHeroUpdateTime"]) > Now) resCode = NTResultCode.HIRED_HERO_RECENTLY;
		else
		{
			Territory["LordHeroHiredID"] = hiredID;
			Territory["LordHeroUpdateTime"] = Now;
		}
		reply["HireLordResCode"] = resCode;
		reply["LordHeroHiredID"] = Territory["LordHeroHiredID"];
		reply["LordHeroUpdateTime"] = Territory["LordHeroUpdateTime"];
	}

	/// <summary>
	/// AddrResCode 1 when no kingdom has the address, 2 for a beginners' kingdom not the player's;
	/// otherwise 0 and the kingdom.
	/// </summary>
	[Protocol(1603)]
	private void KingdomAddrInfo(Dictionary<string, object> request, Dictionary<string, object> reply)
	{
		reply["AddrResCode"] = KingdomAddrInfoCBData.ADDRRES_NOADDR;
		foreach (Dictionary<string, object> kingdom in (List<object>)State["Kingdoms"])
		{
			if (JsonUtil.GetLongValue(kingdom, "WorldAddress") != JsonUtil.GetLongValue(request, "WorldAddress")
				|| JsonUtil.GetLongValue(kingdom, "KingdomAddress") != JsonUtil.GetLongValue(request, "KingdomAddress")) continue;
			if ((long)kingdom["IsBeginnerFlag"] > 0 && !kingdom["KingdomID"].Equals(Territory["KingdomID"]))
			{
				reply["AddrResCode"] = KingdomAddrInfoCBData.ADDRRES_BEGINNER;
				return;
			}
			AddEntry(reply, kingdom);
			reply["AddrResCode"] = KingdomAddrInfoCBData.ADDRRES_SUCCESS;
		}
	}
}

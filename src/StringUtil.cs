using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// String helpers: NGUI color symbols, counts, times, addresses and splitting.
/// </summary>
public class StringUtil
{
	#region Symbols
	public static string NGUIColorStartSimbol(string color)
	{
		return "[" + color + "]";
	}

	public static string NGUIColorEndSimbol()
	{
		return "[-]";
	}

	public static string GetPercentSimbol()
	{
		return "%";
	}

	public static string GetLineFeedSimbol()
	{
		return "\n";
	}
	#endregion

	#region Values
	/// <summary>
	/// Digits grouped by thousands; a count above maxCount shows as maxCount followed by "+".
	/// </summary>
	public static string GetCountString(long maxCount, long count)
	{
		return (count > maxCount) ? string.Format("{0:#,0}+", maxCount) : string.Format("{0:#,0}", count);
	}

	/// <summary>
	/// rate is a fraction: 0.25 with 0 decimals gives "25%".
	/// </summary>
	public static string GetPercentString(double rate, int decimals)
	{
		return (rate * 100.0).ToString("F" + decimals) + GetPercentSimbol();
	}

	/// <summary>
	/// "hh:mm:ss", with the days in front ("2d 03:04:05"); a negative span shows as zero.
	/// </summary>
	public static string GetBuildTimeString(TimeSpan timeSpan)
	{
		if (timeSpan.Ticks < 0) timeSpan = TimeSpan.Zero;

		string time = string.Format("{0:00}:{1:00}:{2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);

		return (timeSpan.Days > 0) ? timeSpan.Days + "d " + time : time;
	}

	public static string GetKingdomLandAddressString(int worldAddress, long kingdomAddress, int kingdomLandID)
	{
		return string.Format("{0}-{1}-{2}", worldAddress, kingdomAddress, kingdomLandID);
	}
	#endregion

	#region Requirements
	// Button string of each GLEnum.QuestEndType, by value.
	private static readonly GLEnum.ButtonStringType[] QUEST_END_STRING_TYPES =
	{
		GLEnum.ButtonStringType.Prosperity, GLEnum.ButtonStringType.ReqBuilding, GLEnum.ButtonStringType.ReqTechnology, GLEnum.ButtonStringType.ReqArmUnit,
		GLEnum.ButtonStringType.ReqCrack, GLEnum.ButtonStringType.ReqExploration, GLEnum.ButtonStringType.ReqTrade, GLEnum.ButtonStringType.ReqHero,
		GLEnum.ButtonStringType.ReqGameID, GLEnum.ButtonStringType.ReqGold, GLEnum.ButtonStringType.ReqFood, GLEnum.ButtonStringType.ReqWood,
		GLEnum.ButtonStringType.ReqIron, GLEnum.ButtonStringType.ReqDiamond, GLEnum.ButtonStringType.ReqReview, GLEnum.ButtonStringType.ReqGuild,
		GLEnum.ButtonStringType.ReqArmUnitCount, GLEnum.ButtonStringType.ReqShrineCount, GLEnum.ButtonStringType.ReqTradeItemCount, GLEnum.ButtonStringType.ReqBigCrack,
		GLEnum.ButtonStringType.ReqScoutingCount, GLEnum.ButtonStringType.ReqWater, GLEnum.ButtonStringType.ReqFire, GLEnum.ButtonStringType.ReqLight,
		GLEnum.ButtonStringType.ReqWind, GLEnum.ButtonStringType.ReqEarth, GLEnum.ButtonStringType.ReqClearMainQuest, GLEnum.ButtonStringType.ReqArmUnit,
	};

	/// <summary>
	/// One line per end condition of the quest's mission: its button string formatted with
	/// Condition1 and Condition2.
	/// </summary>
	public static string GetQuestEndConditionString(UserQuestData userQuestData)
	{
		StringBuilder sb = new StringBuilder();

		foreach (JStruct.QuestCodeData.QuestData.MissionData.EndCondition condition in userQuestData.MissionData.EndConditionList)
		{
			if (sb.Length > 0) sb.Append(GetLineFeedSimbol());
			sb.Append(GL.Inst.LocalStringMgr.GetButtonString(QUEST_END_STRING_TYPES[(int)condition.ConditionType], condition.Condition1, condition.Condition2));
		}

		return sb.ToString();
	}

	public static string GetReqProsperityString(TerritoryData territoryData, int reqProsperity)
	{
		return (reqProsperity <= 0) ? string.Empty : GL.Inst.LocalStringMgr.GetTitleValueString(GLEnum.ButtonStringType.Prosperity, reqProsperity.ToString());
	}

	/// <summary>
	/// "name Lv.n" per building, red where the territory's building is lower.
	/// </summary>
	public static string GetReqBuildingString(TerritoryData territoryData, Dictionary<GLEnum.BuildingType, int> reqBuildingDict)
	{
		StringBuilder sb = new StringBuilder();

		foreach (KeyValuePair<GLEnum.BuildingType, int> req in reqBuildingDict)
		{
			TerritoryData.LandData landData = territoryData.GetLandData(req.Key);
			int level = (landData == null) ? 0 : landData.BuildingLevel;
			AppendReqString(sb, DM.Inst.GetBuildingData(req.Key).Name, req.Value, level >= req.Value, true);
		}

		return sb.ToString();
	}

	/// <summary>
	/// "name Lv.n" per technology; with useColor, red where the territory's level is lower.
	/// </summary>
	public static string GetReqTechString(TerritoryData territoryData, Dictionary<int, int> reqTechDict, bool useColor)
	{
		StringBuilder sb = new StringBuilder();

		foreach (KeyValuePair<int, int> req in reqTechDict)
		{
			AppendReqString(sb, DM.Inst.GetTechData(req.Key).Name, req.Value, territoryData.GetTechnologyLevel(req.Key) >= req.Value, useColor);
		}

		return sb.ToString();
	}

	private static void AppendReqString(StringBuilder sb, string name, int level, bool isMet, bool useColor)
	{
		if (sb.Length > 0) sb.Append(GetLineFeedSimbol());

		string text = name + " Lv." + level;

		sb.Append((useColor && !isMet) ? NGUIColorStartSimbol(CLConst.TEXT_RED_COLOR) + text + NGUIColorEndSimbol() : text);
	}
	#endregion

	#region Parsing
	/// <summary>
	/// Splits on commas outside double quotes; the quotes stay in the parts.
	/// ex) "a,b",12 gives ["a,b"] and [12].
	/// </summary>
	public static string[] CommaStringSplit(string str)
	{
		List<string> parts = new List<string>();
		StringBuilder sb = new StringBuilder();
		bool inQuote = false;

		foreach (char c in str)
		{
			if (c == '\"') inQuote = !inQuote;

			if (c == ',' && !inQuote)
			{
				parts.Add(sb.ToString());
				sb.Length = 0;
			}
			else
			{
				sb.Append(c);
			}
		}
		parts.Add(sb.ToString());

		return parts.ToArray();
	}

	/// <summary>
	/// The text between the first startString and the next endString; empty when either is missing.
	/// </summary>
	public static string GetPartString(string str, string startString, string endString)
	{
		int start = str.IndexOf(startString, StringComparison.Ordinal);
		if (start < 0) return string.Empty;

		start += startString.Length;

		int end = str.IndexOf(endString, start, StringComparison.Ordinal);
		return (end < 0) ? string.Empty : str.Substring(start, end - start);
	}

	/// <summary>
	/// Escapes what a browser or store link cannot carry as is (spaces, non-ASCII); the rest of the
	/// link is kept as given.
	/// </summary>
	public static string OpenURLStringConvert(string url)
	{
		return System.Text.RegularExpressions.Regex.Replace(url, @"[^\x21-\x7E]+", m => Uri.EscapeDataString(m.Value));
	}
	#endregion
}

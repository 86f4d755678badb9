using UnityEngine;
using System;
using System.Collections.Generic;

// Reply data of the requests whose CBData the other reply files do not hold.

/// [C -> S] server config
public class LoadServerConfigCBData : CommonCBData
{
	/// <summary>
	/// Where the language files are (Url), their version and the languages the server has.
	/// </summary>
	public class SupportLang
	{
		public string Url;
		public int Ver;
		public List<SystemLanguage> LangList = new List<SystemLanguage>();

		public bool IsSupportLang(SystemLanguage lang)
		{
			return LangList.Contains(lang);
		}
	}
}

/// [C -> S] language file
public class LoadLocalLanguageCBData : CommonCBData
{
	public string XMLString;
}

/// [C -> S] server time
public class ServerTimeCBData : CommonCBData
{
	public DateTime CurrServerTime;
}

/// [C -> S] territory crack log
public class TerritoryCrackListCBData : CommonCBData
{
	public class TerritoryCrackData
	{
		public long TerritoryID;
		public string TerritoryNameValue;
		public DateTime CrackTime;
	}

	public List<TerritoryCrackData> TerritoryCrackDataList = new List<TerritoryCrackData>();
}

/// [C -> S] hire lord hero (result codes in NTResultCode)
public class HireLordHeroCBData : CommonCBData
{
	public int HireLordResCode;
}

/// [C -> S] cancel construction
public class CancelConstructionCBData : CommonCBData
{
	public int CancelResCode;
}

/// [C -> S] cancel unit drill
public class CancelArmUnitDrillCBData : CommonCBData
{
	public int CancelResCode;
}

/// [C -> S] start research
public class StartTechResearchCBData : CommonCBData
{
	public enum ResearchResult
	{
		OK,
		FAIL_NOT_ENOUGH_RES,
		FAIL_NOT_SATISFY_COND,
		FAIL_LINE_COUNT,
		FAI_ALREADY_EXIST_TECH,
		FAIL_INVALID_LEVEL,
	}

	public ResearchResult ResearchResCode;
	public int KingdomSettleMaxCount;
}

/// [C -> S] finish research now
public class ImmediateResearchCBData : CommonCBData
{
	public enum ResearchResult
	{
		OK,
		FAIL_NOT_ENOUGH_DIA,
		FAIL_NO_SUCH_TRAGET,
	}

	public ResearchResult ResearchResCode;
}

/// [C -> S] cancel research
public class CancelTechResearchCBData : CommonCBData
{
	public enum ResearchResult
	{
		OK,
		FAIL_NO_SUCH_TRAGET,
	}

	public ResearchResult CancelResCode;
}

/// [C -> S] reduce research time
public class ReduceResearchCBData : CommonCBData
{
	public enum ResearchResult
	{
		OK,
		FAIL_NOT_ENOUGH_DIA,
		FAIL_NO_SUCH_TRAGET,
	}

	public ResearchResult ReduceResCode;
}

/*
 * Turns a server battle log, held as nested JSON dictionaries, into typed round, turn and target
 * objects, and keeps the unit state a replay changes. The constructor converts BattleLogList once;
 * each BattleLogData then builds its own turn, strategy and commander-skill entries. Scalar values
 * such as the attacking user are read from the stored dictionary on each property access.
 * ResetBattleData rebuilds the line-ups and per-section troop totals from that same dictionary, so
 * calling it again undoes the losses a replay applied. Hero profile atlases are loaded the first
 * time BattleHeroProfileAtlasDict is read.
 */
using System.Collections.Generic;

/// <summary>
/// A battle log as the server sends it, for the battle replay: the two line-ups and, per round,
/// the strategies, commander skills and turns. Keys are the member names.
/// </summary>
public class BattleLogInfoData
{
	#region Nested
	// One round.
	public class BattleLogData
	{
		/// <summary>
		/// The lists are created before the loops, so they are never null after construction. Each
		/// foreach casts its entries to a dictionary, so a list element that is not a JSON object
		/// throws InvalidCastException.
		/// </summary>
		public BattleLogData(Dictionary<string, object> dataDict)
		{
			TurnDataList				= new List<TurnData>();
			TurnATKStrategyDataList		= new List<TurnATKStrategyData>();
			TurnCommanderSkillDataList	= new List<TurnCommanderSkillData>();
			foreach (Dictionary<string, object> jData in JsonUtil.GetListValue(dataDict, "TurnDataList"))				TurnDataList.Add(new TurnData(jData));
			foreach (Dictionary<string, object> jData in JsonUtil.GetListValue(dataDict, "TurnATKStrategyDataList"))	TurnATKStrategyDataList.Add(new TurnATKStrategyData(jData));
			foreach (Dictionary<string, object> jData in JsonUtil.GetListValue(dataDict, "TurnCommanderSkillDataList"))	TurnCommanderSkillDataList.Add(new TurnCommanderSkillData(jData));
		}

		public List<TurnData>				TurnDataList				{ get; private set; }
		public List<TurnATKStrategyData>	TurnATKStrategyDataList		{ get; private set; }
		public List<TurnCommanderSkillData>	TurnCommanderSkillDataList	{ get; private set; }
	}

	// One attack of a round: the attacker (its fields sit in the turn entry) and its targets.
	public class TurnData
	{
		public TurnData(Dictionary<string, object> dataDict)
		{
			TurnAttackData			= new TurnAttackData(dataDict);
			TurnActiveSkillList		= new List<int>();
			TurnAttackTargetList	= new List<TurnAttackTargetData>();
			// Skill IDs arrive as untyped objects, so each is converted with Convert.ToInt32
			// rather than cast. A value outside int range throws OverflowException.
			foreach (object skillID in JsonUtil.GetListValue(dataDict, "TurnActiveSkillList"))						TurnActiveSkillList.Add(System.Convert.ToInt32(skillID));
			foreach (Dictionary<string, object> jData in JsonUtil.GetListValue(dataDict, "TurnAttackTargetList"))	TurnAttackTargetList.Add(new TurnAttackTargetData(jData));
		}

		public TurnAttackData				TurnAttackData			{ get; private set; }
		// Hero skills that fired in this attack.
		public List<int>					TurnActiveSkillList		{ get; private set; }
		public List<TurnAttackTargetData>	TurnAttackTargetList	{ get; private set; }
	}

	public class TurnAttackData
	{
		public TurnAttackData(Dictionary<string, object> dataDict)
		{
			// A missing key gives -1, and the cast keeps -1 as an ArmSectionType value even if no
			// member has it.
			AttackFlag		= JsonUtil.GetIntValue(dataDict, "AttackFlag", -1);
			ArmSectionType	= (GLEnum.ArmSectionType)JsonUtil.GetIntValue(dataDict, "ArmSectionType", -1);
			ATKHeroID		= JsonUtil.GetIntValue(dataDict, "ATKHeroID", -1);
			ATKArmUnitType	= JsonUtil.GetIntValue(dataDict, "ATKArmUnitType", -1);
		}

		// A GLEnum.BattleAttackFlag value.
		public int						AttackFlag		{ get; private set; }
		public GLEnum.ArmSectionType	ArmSectionType	{ get; private set; }
		// -1 when a troop attacks.
		public int						ATKHeroID		{ get; private set; }
		public int						ATKArmUnitType	{ get; private set; }
	}

	public class TurnAttackTargetData
	{
		public TurnAttackTargetData(Dictionary<string, object> dataDict)
		{
			ATKTGHeroID		= JsonUtil.GetIntValue(dataDict, "ATKTGHeroID", -1);
			ATKTGUnitType	= JsonUtil.GetIntValue(dataDict, "ATKTGUnitType", -1);
			ATKTGReduceCount	= JsonUtil.GetLongValue(dataDict, "ATKTGReduceCount");
		}

		// -1 when a troop is hit.
		public int	ATKTGHeroID		{ get; private set; }
		public int	ATKTGUnitType	{ get; private set; }
		// Troops (or a hero's count) the target loses.
		public long	ATKTGReduceCount	{ get; private set; }
	}

	public class TurnATKStrategyData
	{
		public TurnATKStrategyData(Dictionary<string, object> dataDict)
		{
			AttackFlag		= JsonUtil.GetIntValue(dataDict, "AttackFlag", -1);
			ATKArmSection	= (GLEnum.ArmSectionType)JsonUtil.GetIntValue(dataDict, "ATKArmSection", -1);
			ATKCondition	= JsonUtil.GetIntValue(dataDict, "ATKCondition");
		}

		public int						AttackFlag		{ get; private set; }
		public GLEnum.ArmSectionType	ATKArmSection	{ get; private set; }
		// Which strategy of the section applies (see ArmSectionData.GetATKStrategyName).
		public int						ATKCondition	{ get; private set; }
	}

	public class TurnCommanderSkillData
	{
		public TurnCommanderSkillData(Dictionary<string, object> dataDict)
		{
			AttackFlag	= JsonUtil.GetIntValue(dataDict, "AttackFlag", -1);
			SkillID		= JsonUtil.GetIntValue(dataDict, "SkillID", -1);
		}

		public int	AttackFlag	{ get; private set; }
		public int	SkillID		{ get; private set; }
	}
	#endregion

	#region Fields
	private long							m_LogID;
	private GLEnum.BattleResultType			m_Result;
	private Dictionary<string, object>		m_DataDict;
	private List<BattleLogData>				m_BattleLogList;
	private List<BattleUnitData>			m_LeftUnitDataList;
	private List<BattleUnitData>			m_RightUnitDataList;
	private ArmUnitTypeData					m_LeftArmInfoData;
	private ArmUnitTypeData					m_RightArmInfoData;
	private Dictionary<int, UIAtlas>		m_BattleHeroProfileAtlasDict;
	#endregion

	/// <summary>
	/// The dictionary is kept as a reference because the scalar properties and ResetBattleData read
	/// it again later.
	/// </summary>
	public BattleLogInfoData(long logID, GLEnum.BattleResultType result, Dictionary<string, object> dataDict)
	{
		m_LogID			= logID;
		m_Result		= result;
		m_DataDict		= dataDict;
		m_BattleLogList	= new List<BattleLogData>();
		foreach (Dictionary<string, object> jData in JsonUtil.GetListValue(dataDict, "BattleLogList"))	m_BattleLogList.Add(new BattleLogData(jData));
		// Runs last so both line-ups and totals exist before any caller reads them.
		ResetBattleData();
	}

	#region Properties
	public long							LogID					{ get { return m_LogID; } }
	public GLEnum.BattleResultType		Result					{ get { return m_Result; } }
	/// <summary>
	/// A missing attacker ID reads as -1.
	/// </summary>
	public long							AttackUserID			{ get { return JsonUtil.GetLongValue(m_DataDict, "AttackUserID", -1L); } }
	// The user who won extra rounds, -1 when nobody did.
	public long							BattleRoundCountUserID	{ get { return JsonUtil.GetLongValue(m_DataDict, "BattleRoundCountUserID", -1L); } }
	public int							BattleRoundCountPlus	{ get { return JsonUtil.GetIntValue(m_DataDict, "BattleRoundCountPlus"); } }
	/// <summary>
	/// A missing land type casts -1 into KingdomLandType.
	/// </summary>
	public GLEnum.KingdomLandType		AttackKingdomLandType	{ get { return (GLEnum.KingdomLandType)JsonUtil.GetIntValue(m_DataDict, "AttackKingdomLandType", -1); } }
	public GLEnum.KingdomLandType		DefenseKingdomLandType	{ get { return (GLEnum.KingdomLandType)JsonUtil.GetIntValue(m_DataDict, "DefenseKingdomLandType", -1); } }
	public List<BattleLogData>			BattleLogList			{ get { return m_BattleLogList; } }
	public List<BattleUnitData>			LeftUnitDataList		{ get { return m_LeftUnitDataList; } }
	public List<BattleUnitData>			RightUnitDataList		{ get { return m_RightUnitDataList; } }
	// Troops left per arm section; the replay lowers them as units fall.
	public ArmUnitTypeData				LeftArmInfoData			{ get { return m_LeftArmInfoData; } }
	public ArmUnitTypeData				RightArmInfoData		{ get { return m_RightArmInfoData; } }

	// Profile atlas of each hero in the line-ups, by hero ID; loaded on first use.
	public Dictionary<int, UIAtlas> BattleHeroProfileAtlasDict
	{
		get
		{
			if (m_BattleHeroProfileAtlasDict == null)
			{
				m_BattleHeroProfileAtlasDict = new Dictionary<int, UIAtlas>();
				// Working on a copy keeps AddRange from appending the right side's units to
				// m_LeftUnitDataList itself.
				List<BattleUnitData> unitList = new List<BattleUnitData>(m_LeftUnitDataList);
				unitList.AddRange(m_RightUnitDataList);
				foreach (BattleUnitData unitData in unitList)
				{
					// Troop entries carry HeroID -1 and are skipped, and a null hero lookup is
					// skipped as well.
					HeroUnitData heroData = (unitData.HeroID == -1) ? null : DM.Inst.GetHeroUnitData(unitData.HeroID);
					// ContainsKey stops Add from throwing when the same hero appears on both sides
					// or twice in one line-up.
					if (heroData != null && !m_BattleHeroProfileAtlasDict.ContainsKey(heroData.ID))
						m_BattleHeroProfileAtlasDict.Add(heroData.ID, GL.Inst.LoadResMgrHeroProfileAtlas(heroData.ProfileSpriteName));
				}
			}
			return m_BattleHeroProfileAtlasDict;
		}
	}
	#endregion

	// Rebuilds both line-ups and troop totals from the log, for a replay from the start.
	public void ResetBattleData()
	{
		// Each call makes new lists and totals from the stored JSON. A reference a caller kept to
		// the old lists still shows the reduced counts, so callers must read the properties again
		// after a reset.
		m_LeftUnitDataList	= MakeUnitDataList("LeftUnitDataList", out m_LeftArmInfoData);
		m_RightUnitDataList	= MakeUnitDataList("RightUnitDataList", out m_RightArmInfoData);
	}

	private List<BattleUnitData> MakeUnitDataList(string key, out ArmUnitTypeData armInfoData)
	{
		List<BattleUnitData> unitDataList	= new List<BattleUnitData>();
		armInfoData							= new ArmUnitTypeData();
		foreach (Dictionary<string, object> jData in JsonUtil.GetListValue(m_DataDict, key))
		{
			BattleUnitData unitData = new BattleUnitData(jData);
			unitDataList.Add(unitData);
			// Only troops add to the section totals; heroes stay in the line-up but are not
			// counted. For example, two troops of one section with 300 and 200 units and one hero
			// give that section a total of 500.
			if (unitData.HeroID == -1) armInfoData.AddArmUnit(unitData.ArmSectionType, unitData.UnitCount);
		}
		return unitDataList;
	}
}

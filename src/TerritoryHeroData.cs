using System;
using System.Collections.Generic;

/// <summary>
/// A hero hired by a territory: its code-data row plus the hire record, the stat bonuses, the
/// learned skills and the equipped items, and what the hero would give as the territory's lord.
/// </summary>
public class TerritoryHeroData : HeroUnitData
{
	#region Nested
	// A skill (slot 0-3) or property (slot 4 and above) the hero has learned.
	public class LearnedSkillData
	{
		public long		LearnedSkillID	{ get; set; }
		public int		SkillID			{ get; set; }
		public int		SlotID			{ get; set; }
		public int		HeroLevel		{ get; set; }
		public DateTime	LearnedTime		{ get; set; }
		public HeroSkillData SkillData	{ get { return DM.Inst.GetHeroSkillData(SkillID); } }
	}
	#endregion

	#region Fields
	private long							m_HiredID;
	private long							m_OwnerID;
	private long							m_TerritoryID;
	private GLEnum.HeroSectionType			m_HiredSection;
	private DateTime						m_HiredTime;
	private bool							m_ExpLockFlag;
	private bool							m_DeleteLockFlag;
	private int								m_StrengthPlus		= 0;
	private int								m_IntelligencePlus	= 0;
	private int								m_DexterityPlus		= 0;
	private int								m_ConditionPlus		= 0;
	private int								m_CharmPlus			= 0;
	private int								m_LuckPlus			= 0;
	private Dictionary<int, LearnedSkillData>	m_LearnedSkillDict;
	private Dictionary<int, LearnedSkillData>	m_LearnedPropertyDict;
	private Dictionary<int, HeroItemData>		m_EquipItemDict;
	#endregion

	public TerritoryHeroData(long hiredID, long ownerID, HeroUnitData heroUnitData, long territoryID, GLEnum.HeroSectionType hiredSection,
		DateTime hiredTime, bool expLockFlag, bool deleteLockFlag) : base(heroUnitData)
	{
		m_HiredID				= hiredID;
		m_OwnerID				= ownerID;
		m_TerritoryID			= territoryID;
		m_HiredSection			= hiredSection;
		m_HiredTime				= hiredTime;
		m_ExpLockFlag			= expLockFlag;
		m_DeleteLockFlag		= deleteLockFlag;
		m_LearnedSkillDict		= new Dictionary<int, LearnedSkillData>();
		m_LearnedPropertyDict	= new Dictionary<int, LearnedSkillData>();
		m_EquipItemDict			= new Dictionary<int, HeroItemData>();
	}

	#region Properties
	public long						HiredID				{ get { return m_HiredID; } }
	public long						TerritoryID			{ get { return m_TerritoryID; } }
	public GLEnum.HeroSectionType	HiredSection		{ get { return m_HiredSection; } }
	public DateTime					HiredTime			{ get { return m_HiredTime; } }
	public bool						ExpLockFlag			{ get { return m_ExpLockFlag; } }
	public bool						DeleteLockFlag		{ get { return m_DeleteLockFlag; } }
	public int						StrengthPlus		{ get { return m_StrengthPlus; }		set { m_StrengthPlus = value; } }
	public int						IntelligencePlus	{ get { return m_IntelligencePlus; }	set { m_IntelligencePlus = value; } }
	public int						DexterityPlus		{ get { return m_DexterityPlus; }		set { m_DexterityPlus = value; } }
	public int						ConditionPlus		{ get { return m_ConditionPlus; }		set { m_ConditionPlus = value; } }
	public int						CharmPlus			{ get { return m_CharmPlus; }			set { m_CharmPlus = value; } }
	public int						LuckPlus			{ get { return m_LuckPlus; }			set { m_LuckPlus = value; } }

	// Income rate the hero adds as lord: its stats (base plus bonus) weighted by the domestic
	// coefficients of its arm section.
	public double DomesticIncRate
	{
		get
		{
			HeroSectionData coefData = DM.Inst.GetHeroSectionData(SectionType, GLEnum.HeroStatCoefType.DomesticPointCoef);
			if (coefData == null) return 0d;
			return coefData.GetCoefValue(Strength + m_StrengthPlus, Intelligence + m_IntelligencePlus, Dexterity + m_DexterityPlus,
				Condition + m_ConditionPlus, Charm + m_CharmPlus, Luck + m_LuckPlus);
		}
	}

	// What the current territory would produce with this hero as its lord.
	public double LordGoldCountPerHour		{ get { return Territory.GoldCountPerHourFromEffectValueWithHeroData(this); } }
	public double LordFoodCountPerHour		{ get { return Territory.FoodCountPerHourFromEffectValueWithHeroData(this); } }
	public double LordWoodCountPerHour		{ get { return Territory.WoodCountPerHourFromEffectValueWithHeroData(this); } }
	public double LordIronCountPerHour		{ get { return Territory.IronCountPerHourFromEffectValueWithHeroData(this); } }
	public double LordGoodsCountPerDay		{ get { return Territory.GoodsCountPerDayFromEffectValueWithHeroData(this); } }

	// The same as a fraction of what the present lord gives: 0.05 is 5% more, -0.1 is 10% less.
	public double GapLordGoldCountPerHour	{ get { return GetGapRate(LordGoldCountPerHour, Territory.GoldCountPerHourFromEffectValue); } }
	public double GapLordFoodCountPerHour	{ get { return GetGapRate(LordFoodCountPerHour, Territory.FoodCountPerHourFromEffectValue); } }
	public double GapLordWoodCountPerHour	{ get { return GetGapRate(LordWoodCountPerHour, Territory.WoodCountPerHourFromEffectValue); } }
	public double GapLordIronCountPerHour	{ get { return GetGapRate(LordIronCountPerHour, Territory.IronCountPerHourFromEffectValue); } }
	public double GapLordGoodsCountPerDay	{ get { return GetGapRate(LordGoodsCountPerDay, Territory.GoodsCountPerDayFromEffectValue); } }

	// Learned lord skills, domestic and military.
	public int LordResourceSkillCount		{ get { return GetLordSkillCount(GLEnum.HeroSkillCategory.Domestic); } }
	public int LordMilitarySkillCount		{ get { return GetLordSkillCount(GLEnum.HeroSkillCategory.Milittary); } }

	private TerritoryData Territory			{ get { return DM.Inst.UserInfoData.CurrTerritoryData; } }
	#endregion

	#region Skills and items
	public void AddLearnedSkillData(LearnedSkillData skillData)		{ m_LearnedSkillDict[skillData.SlotID] = skillData; }
	public void AddLearnedPropertyData(LearnedSkillData skillData)	{ m_LearnedPropertyDict[skillData.SlotID] = skillData; }
	public void ClearEquipItemData()								{ m_EquipItemDict.Clear(); }
	public void SetEquipItemData(int slotID, HeroItemData itemData)	{ m_EquipItemDict[slotID] = itemData; }

	// Effect of the learned lord skills (HeroLordDomesticBuff) of the type.
	public double GetSkillEffectValue(GLEnum.BuffEffectType type)
	{
		return GetSkillEffectValue(type, -1);
	}

	// Effect of the equipped items of the type.
	public double GetItemEffectValue(GLEnum.BuffEffectType type)
	{
		double value = 0d;
		foreach (HeroItemData itemData in m_EquipItemDict.Values)
		{
			if (itemData != null) value += itemData.GetEffectValue(type);
		}
		return value;
	}

	// armUnitType -1 takes every lord skill; otherwise only those that apply to that unit.
	private double GetSkillEffectValue(GLEnum.BuffEffectType type, int armUnitType)
	{
		double value = 0d;
		foreach (LearnedSkillData learnedData in m_LearnedSkillDict.Values)
		{
			HeroSkillData skillData = learnedData.SkillData;
			if (skillData == null || skillData.SkillType != GLEnum.HeroSkillType.HeroLordDomesticBuff) continue;
			if (armUnitType != -1 && !skillData.IsEffectArmUnit(armUnitType)) continue;
			value += skillData.GetEffectValue(type);
		}
		return value;
	}

	private int GetLordSkillCount(GLEnum.HeroSkillCategory category)
	{
		int count = 0;
		foreach (LearnedSkillData learnedData in m_LearnedSkillDict.Values)
		{
			HeroSkillData skillData = learnedData.SkillData;
			if (skillData != null && skillData.SkillType == GLEnum.HeroSkillType.HeroLordDomesticBuff && skillData.SkillCategory == category) ++count;
		}
		return count;
	}
	#endregion

	#region Arm section points
	// Attack plus armor of all the territory's troops of the section, with this hero as lord.
	public double GetArmSectionAtkArmorTotalPoint(GLEnum.ArmSectionType section)
	{
		double total = 0d;
		foreach (ArmUnitData unitData in DM.Inst.GetArmUnitList())
		{
			if (unitData.SectionType != section) continue;
			total += Territory.GetArmUnitCount(unitData.UnitType) * GetAtkArmorPoint(unitData, this);
		}
		return total;
	}

	// Attack plus armor of the section's first unit with this hero against the present lord, as a
	// fraction like the resource gaps.
	public double GetGapArmSectionAtkArmorTotalPointWithBaseUnit(GLEnum.ArmSectionType section)
	{
		foreach (ArmUnitData unitData in DM.Inst.GetArmUnitList())
		{
			if (unitData.SectionType == section)
				return GetGapRate(GetAtkArmorPoint(unitData, this), GetAtkArmorPoint(unitData, Territory.GetLordHero()));
		}
		return 0d;
	}

	// One unit's attack and armor points raised by the lord's skills (a null lord adds nothing).
	private static double GetAtkArmorPoint(ArmUnitData unitData, TerritoryHeroData lordData)
	{
		double atkRate = 0d, atkPlus = 0d, armorRate = 0d, armorPlus = 0d;
		if (lordData != null)
		{
			atkRate		= lordData.GetSkillEffectValue(GLEnum.BuffEffectType.IncreasingATKPoint, unitData.UnitType);
			atkPlus		= lordData.GetSkillEffectValue(GLEnum.BuffEffectType.PlusATKPoint, unitData.UnitType);
			armorRate	= lordData.GetSkillEffectValue(GLEnum.BuffEffectType.IncreasingArmorPoint, unitData.UnitType);
			armorPlus	= lordData.GetSkillEffectValue(GLEnum.BuffEffectType.PlusArmorPoint, unitData.UnitType);
		}
		double armor = unitData.LightArmorPoint + unitData.HeavyArmorPoint + unitData.MagicArmorPoint;
		return unitData.AttackUnitPoint * (1d + atkRate) + atkPlus + armor * (1d + armorRate) + armorPlus;
	}
	#endregion

	// (value - baseValue) / baseValue, or 0 when there is nothing to compare with.
	private static double GetGapRate(double value, double baseValue)
	{
		return (baseValue == 0d) ? 0d : (value - baseValue) / baseValue;
	}
}

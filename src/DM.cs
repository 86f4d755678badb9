//------------------------------------------------------------------------------
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Text;
//==============================================================================
// DM : Data Manager
//==============================================================================
public class DM 
{
    private const string CHECKMASK = "RalviTia";
    //--------------------------------------------------------------------------
    // Fields
    //--------------------------------------------------------------------------
	private ConfigData															m_ConfigData;
	/// <summary>
	/// Holds the user's state. ClearUserInfoData replaces this object with a new one, so a
	/// reference cached before that call keeps pointing at the old, cleared instance.
	/// </summary>
	private UserInfoData														m_UserInfoData;
	/// <summary>
	/// Visual novel tables. ExtractVisualNovelData empties this manager in place and refills it, so
	/// the reference itself never changes.
	/// </summary>
	private VisualNovelDataMgr													m_VNDataMgr;
	/// <summary>
	/// CreateDataInstances does not create this. It stays null until ExtractManageInfoData assigns
	/// it through the ManageData setter, and FacebookShare reads it from there.
	/// </summary>
	private ManageInfoData														m_ManageInfoData;
	/// <summary>
	/// Building rule rows keyed by building type. AddBuildingData keeps the first row for a type
	/// and only logs a warning for later rows with the same type.
	/// </summary>
	private Dictionary<GLEnum.BuildingType, BuildingData>						m_BuildingDataDict;
	/// <summary>
	/// Shrine exploration rows keyed by their HellgateBuildingLevel. Duplicate levels are dropped
	/// without any log.
	/// </summary>
	private Dictionary<int, ShrineExplorationData>								m_ShrineExplorationDataDict;
	/// <summary>
	/// Arm unit rule rows keyed by the integer UnitType. GetTroopDrilledData and the three
	/// GetArmUnitList overloads all read from here.
	/// </summary>
	private Dictionary<int, ArmUnitData>										m_ArmUnitDataDict;
	private Dictionary<GLEnum.ArmSectionType, ArmSectionData>					m_ArmSectionDataDict;
	private Dictionary<GLEnum.ArmAttackType, ArmAttackData>						m_ArmAttackDataDict;
	private Dictionary<GLEnum.WeaponType, WeaponData>							m_WeaponDataDict;
	/// <summary>
	/// Tech rule rows keyed by the integer TechType. GetTechData, GetTechnologyLevelData and every
	/// GetTechList overload read from here.
	/// </summary>
	private Dictionary<int, TechnologyData>										m_TechDataDict;
	/// <summary>
	/// Per-tech inactive flags, kept apart from the tech rows so that ClearTechData and a reload
	/// leave the flags as they were. A tech with no entry reads as false, meaning active.
	/// </summary>
	private Dictionary<int, bool>												m_TechInactiveFlagDict;
	/// <summary>
	/// Hero rows keyed by ID. GetHeroUnitData treats ID -1 as "no hero" and returns null without
	/// looking here.
	/// </summary>
	private Dictionary<int, HeroUnitData>										m_HeroUnitDataDict;
	/// <summary>
	/// IDs passed to AddCollectedHero. ClearCollectedHeroData walks this set to reset IsCollected
	/// on the matching hero rows before emptying it.
	/// </summary>
	private HashSet<int>														m_CollectedHeroIDSet;
	/// <summary>
	/// Highest Grade among collected heroes whose rows were found. Only AddCollectedHero raises it
	/// and only ClearCollectedHeroData resets it to 0.
	/// </summary>
	private int																	m_CollectedMaxHeroGrade;
	private Dictionary<int, HeroSkillData>										m_HeroSkillDataDict;
	/// <summary>
	/// Two-level lookup: first by arm section, then by stat coefficient type. AddHeroSectionData
	/// creates the inner dictionary when the first row for a section arrives.
	/// </summary>
	private Dictionary<GLEnum.ArmSectionType, Dictionary<GLEnum.HeroStatCoefType, HeroSectionData>> m_HeroSectionDataDict;
	private Dictionary<int, HeroItemData>										m_HeroItemDataDict;
	private Dictionary<int, HeroItemData.EquipEffectData>						m_HeroItemEquipEffectDataDict;
	/// <summary>
	/// Keyed by an EnchantKey built from enchant level and item grade. GetItemEnchantData builds a
	/// new key for each lookup, so hits depend on how EnchantKey compares.
	/// </summary>
	private Dictionary<HeroItemData.EnchantKey, HeroItemData.EnchantData>		m_HeroItemEnchantDataDict;
	private Dictionary<int, QuestData>											m_QuestDataDict;
	/// <summary>
	/// Maps mission ID to intro ID, kept in ascending mission order. GetMainStartIntro relies on
	/// that order to stop at the first key larger than the mission asked for.
	/// </summary>
	private SortedList<int, int>												m_MainStartIntroList;
	private Dictionary<int, ShopItemData>										m_ShopItemDataDict;
	/// <summary>
	/// Cash products keyed by ID. Every reader filters them again by the fixed bundle identifier
	/// and by GL.Inst.ClientMarket.
	/// </summary>
	private Dictionary<int, ShopItemCashData>									m_ShopItemDataCashDict;
	/// <summary>
	/// Maps extension count to discount rate. The sorted dictionary keeps the counts ascending for
	/// GetShopDiscountData.
	/// </summary>
	private SortedDictionary<int, float>										m_ShopDiscountDataDict;
	private Dictionary<int, VIPInfoData>										m_VIPInfoDataDict;
	/// <summary>
	/// Null until ExtractGuildData assigns it.
	/// </summary>
	private GuildData.GuildCodeData												m_GuildCodeData;
	private GuildData															m_GuildData;
	/// <summary>
	/// Null until ExtractBattleLogInfoData assigns it. That method replaces it on every call.
	/// </summary>
	private BattleLogInfoData													m_BattleLogInfoData;
	/// <summary>
	/// Null until ExtractEventData assigns it.
	/// </summary>
	private EventData															m_EventData;
	private HeroCommentData														m_HeroCommentData;
	/// <summary>
	/// Called after either SetTechnologyInactvie overload stores a flag. Null means no listener.
	/// </summary>
	private System.Action														m_TechInactiveChangedCallBack;
    //--------------------------------------------------------------------------
    // SingleTon
    //--------------------------------------------------------------------------
    private static DM m_Instance			= null;
    /// <summary>
    /// Private constructor, so instances only come from Inst. It creates every container up front,
    /// so the Add and Get methods work as soon as Inst is first read.
    /// </summary>
    private DM()
    {
		CreateDataInstances();
    }    
    /// <summary>
    /// Creates the single instance on first read and returns that same instance afterwards. There
    /// is no locking around the null check.
    /// </summary>
    public static DM Inst
    {
        get
        {
            if			(m_Instance	== null) m_Instance = new DM();
            return m_Instance;
        }
    }
    /// <summary>
    /// Has an empty body. Calling it through DM.Inst only has the effect of making sure the
    /// singleton exists.
    /// </summary>
    public void Create()
    {
    }
	/// <summary>
	/// Creates the dictionaries and owned objects and resets the collected grade and the callback.
	/// ManageData, GuildCodeData, BattleLogInfoData and EventData stay null for the extractors to
	/// fill.
	/// </summary>
	private void CreateDataInstances()
	{
		m_ConfigData								= new ConfigData();
		m_UserInfoData								= new UserInfoData();
		m_VNDataMgr									= new VisualNovelDataMgr();
		m_BuildingDataDict							= new Dictionary<GLEnum.BuildingType, BuildingData>();
		m_ShrineExplorationDataDict					= new Dictionary<int, ShrineExplorationData>();
		m_ArmUnitDataDict							= new Dictionary<int, ArmUnitData>();
		m_ArmSectionDataDict						= new Dictionary<GLEnum.ArmSectionType, ArmSectionData>();
		m_ArmAttackDataDict							= new Dictionary<GLEnum.ArmAttackType, ArmAttackData>();
		m_WeaponDataDict							= new Dictionary<GLEnum.WeaponType, WeaponData>();
		m_TechDataDict								= new Dictionary<int, TechnologyData>();
		m_TechInactiveFlagDict						= new Dictionary<int, bool>();
		m_HeroUnitDataDict							= new Dictionary<int, HeroUnitData>();
		m_CollectedHeroIDSet						= new HashSet<int>();
		m_HeroSkillDataDict							= new Dictionary<int, HeroSkillData>();
		m_HeroSectionDataDict						= new Dictionary<GLEnum.ArmSectionType, Dictionary<GLEnum.HeroStatCoefType, HeroSectionData>>();
		m_HeroItemDataDict							= new Dictionary<int, HeroItemData>();
		m_HeroItemEquipEffectDataDict				= new Dictionary<int, HeroItemData.EquipEffectData>();
		m_HeroItemEnchantDataDict					= new Dictionary<HeroItemData.EnchantKey, HeroItemData.EnchantData>();
		m_QuestDataDict								= new Dictionary<int, QuestData>();
		m_MainStartIntroList						= new SortedList<int, int>();
		m_ShopItemDataDict							= new Dictionary<int, ShopItemData>();
		m_ShopItemDataCashDict						= new Dictionary<int, ShopItemCashData>();
		m_ShopDiscountDataDict						= new SortedDictionary<int, float>();
		m_VIPInfoDataDict							= new Dictionary<int, VIPInfoData>();
		m_GuildData									= new GuildData();
		m_HeroCommentData							= new HeroCommentData();
		m_CollectedMaxHeroGrade						= 0;
		m_TechInactiveChangedCallBack				= null;
	}
    //--------------------------------------------------------------------------
    // Properties
    //--------------------------------------------------------------------------
	public ConfigData					ConfigData					{ get { return m_ConfigData;						}}
    /// <summary>
    /// Returns whichever UserInfoData is current. After ClearUserInfoData this is a different
    /// object than before.
    /// </summary>
    public UserInfoData 				UserInfoData 				{ get { return m_UserInfoData;			            }}
	public VisualNovelDataMgr			VNDataMgr					{ get { return m_VNDataMgr;							}}
	/// <summary>
	/// Assigned by CodeDataExtractor.ExtractManageInfoData. It stays null until that runs.
	/// </summary>
	public ManageInfoData				ManageData					{ get { return m_ManageInfoData;					}	set { m_ManageInfoData					= value; }}
	public GuildData					GuildData					{ get { return m_GuildData;							}}
	public GuildData.GuildCodeData		GuildCodeData				{ get { return m_GuildCodeData;						}	set { m_GuildCodeData					= value; }}
	public BattleLogInfoData			BattleLogInfoData			{ get { return m_BattleLogInfoData;					}	set { m_BattleLogInfoData				= value; }}
	public EventData					EventData					{ get { return m_EventData;							}	set { m_EventData					= value; }}
	public HeroCommentData				HeroCommentData				{ get { return m_HeroCommentData;					}}
	/// <summary>
	/// Read-only from outside. It only changes through AddCollectedHero and ClearCollectedHeroData.
	/// </summary>
	public int							CollectedMaxHeroGrade		{ get { return m_CollectedMaxHeroGrade;				}}
	/// <summary>
	/// Either SetTechnologyInactvie overload calls this delegate after storing a flag, so a UI can
	/// redraw the tech list.
	/// </summary>
	public System.Action				TechInactiveChangedCallBack	{ get { return m_TechInactiveChangedCallBack;		}	set { m_TechInactiveChangedCallBack		= value; }}
    //--------------------------------------------------------------------------
    // Methods
    //--------------------------------------------------------------------------
    public void ClearUserInfoData()
    {	m_UserInfoData.ClearAllNotifyData();		m_UserInfoData = new UserInfoData();	
    }
	/// <summary>
	/// Empties the existing visual novel manager in place. ClearUserInfoData, by contrast, swaps in
	/// a new object.
	/// </summary>
	public void ClearVisualNovelData()
	{	m_VNDataMgr.Clear();
	}
	//--------------------------------------------------------------------------
	// BuildingData
	//--------------------------------------------------------------------------
   	public void ClearBuildingData()
    {	m_BuildingDataDict.Clear();
    }
    /// <summary>
    /// A repeated building type logs a warning and returns early. This avoids the ArgumentException
    /// that Dictionary.Add would throw, and the first row loaded stays in place.
    /// </summary>
    public void AddBuildingData(BuildingData data)
    {
        if (m_BuildingDataDict.ContainsKey(data.BuildingType))
		{	GL.Inst.DebugLogWarning("DataManager::AddBuildingData(" + data.BuildingType.ToString() + ") key has already existed!");	return;	}
        m_BuildingDataDict.Add(data.BuildingType, data);
    }
    /// <summary>
    /// Returns null and logs a warning when the type is not loaded. Most Get...Data lookups below
    /// follow the same pattern: they return null rather than throw.
    /// </summary>
    public BuildingData GetBuildingData(GLEnum.BuildingType type)
    {	BuildingData data = null;
        if (m_BuildingDataDict.TryGetValue(type, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetBuildingData(" + type.ToString() + "): key has not found!");
        return data;
    }
	/// <summary>
	/// Returns buildable buildings for one land type, where All matches every type. When
	/// includeBuilded is false, it also drops any type that already has land data in the current
	/// territory. The result is sorted by BuildingData's own comparison.
	/// </summary>
	public List<BuildingData> GetBuildingList(GLEnum.TerritoryLandType landType, bool includeBuilded)
    {
		List<BuildingData> dataList		= new List<BuildingData>();
		foreach (BuildingData buildingData in m_BuildingDataDict.Values)
		{
			// TerritoryLandType.All short-circuits the comparison, so every building passes this
			// check.
			if (landType == GLEnum.TerritoryLandType.All || landType == buildingData.LandType)
			{
				// When includeBuilded is false, UserInfoData.CurrTerritoryData must be set,
				// because its GetLandData decides whether a building type is already placed.
				if (includeBuilded || UserInfoData.CurrTerritoryData.GetLandData(buildingData.BuildingType) == null)
				{
					// Buildings already filtered in are still dropped here unless IsBuildable is
					// true.
					if (buildingData.IsBuildable)
					{	dataList.Add(buildingData);	}
				}
			}
		}
		// Sorting fixes the order, because the enumeration order of the dictionary's values is not
		// guaranteed.
		dataList.Sort();
		return dataList;
    }
	/// <summary>
	/// The clearing cost of one level of the building on a land of the current territory; null when
	/// the land holds no building or the level is not defined.
	/// </summary>
	public LandClearingData GetLandClearingData(GLEnum.TerritoryLandIndex landIndex, int level)
	{
		// Looks up the land by index, not by building type, so it finds whatever building
		// currently stands on that land.
		TerritoryData.LandData landData			= UserInfoData.CurrTerritoryData.GetLandData(landIndex);
		// Returns null for an unknown land index and for an empty land alike.
		if (landData == null || landData.Building == null) return null;
		BuildingData.LevelData levelData		= landData.Building.GetLevelData(level);
		// A level the building does not define returns null. Otherwise a new LandClearingData
		// wraps the level row on each call.
		return (levelData == null) ? null : new LandClearingData(levelData);
	}
	/// <summary>
	/// What the user can pay now; null while there is no current territory.
	/// </summary>
	public UserInfoTableData GetUserInfoTableData()
	{
		// Builds a new UserInfoTableData from the current territory on each call. Returns null
		// before any territory is set.
		return (UserInfoData.CurrTerritoryData == null) ? null : new UserInfoTableData(UserInfoData.CurrTerritoryData);
	}
	//--------------------------------------------------------------------------
	// ShrineExplorationData
	//--------------------------------------------------------------------------
    public void ClearShrineExplorationData()
    {	m_ShrineExplorationDataDict.Clear();
    }
    /// <summary>
    /// Unlike the other Add methods, this one drops a duplicate level without logging a warning.
    /// </summary>
    public void AddShrineExplorationData(ShrineExplorationData shrineExplorationData)
    {
        if (m_ShrineExplorationDataDict.ContainsKey(shrineExplorationData.HellgateBuildingLevel))
		{	return;	}
        m_ShrineExplorationDataDict.Add(shrineExplorationData.HellgateBuildingLevel, shrineExplorationData);
    }
    /// <summary>
    /// An unknown level returns null, also without a warning.
    /// </summary>
    public ShrineExplorationData GetShrineExplorationData(int level)
    {	ShrineExplorationData data = null;
        m_ShrineExplorationDataDict.TryGetValue(level, out data);
        return data;
    }
	//--------------------------------------------------------------------------
	// ArmUnitData
	//--------------------------------------------------------------------------
    public void ClearArmUnitData()
    {	m_ArmUnitDataDict.Clear();
    }
    /// <summary>
    /// Keyed by the integer UnitType. A duplicate logs a warning and keeps the first row.
    /// </summary>
    public void AddArmUnitData(ArmUnitData data)
    {
        if (m_ArmUnitDataDict.ContainsKey(data.UnitType))
		{	GL.Inst.DebugLogWarning("DataManager::AddArmUnitData(" + data.UnitType.ToString() + ") key has already existed!");	return;	}
        m_ArmUnitDataDict.Add(data.UnitType, data);
    }
    /// <summary>
    /// Returns null with a warning for an unknown unit type. GetTroopDrilledData forwards to this
    /// method.
    /// </summary>
    public ArmUnitData GetArmUnitData(int type)
    {	ArmUnitData data = null;
        if (m_ArmUnitDataDict.TryGetValue(type, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetArmUnitData(" + type.ToString() + "): key has not found!");
        return data;
    }
	/// <summary>
	/// The rule row of a drilled unit type; its QuickClearCost is the gold per unit.
	/// </summary>
	public ArmUnitData GetTroopDrilledData(int unitType)
	{	return GetArmUnitData(unitType);
	}
	/// <summary>
	/// Copies every unit row and sorts the copy. It first sets the static ArmUnitData.IsDrillSort,
	/// which selects the comparison mode for all ArmUnitData sorts, and the flag stays set after
	/// this returns.
	/// </summary>
	public List<ArmUnitData> GetArmUnitList()
	{		
		// Passing the values to the List constructor makes a copy, so sorting it does not disturb
		// the dictionary.
		List<ArmUnitData> dataList			= new List<ArmUnitData>( m_ArmUnitDataDict.Values );
		ArmUnitData.IsDrillSort				= true;
		dataList.Sort();
		return dataList;
	}
	/// <summary>
	/// Keeps units whose DrillBuildingType equals the building asked for. An unmatched building
	/// gives an empty list.
	/// </summary>
	public List<ArmUnitData> GetArmUnitList(GLEnum.BuildingType buildingType)
	{
		List<ArmUnitData> unitDataList		= new List<ArmUnitData>();
		foreach (ArmUnitData unitData in m_ArmUnitDataDict.Values)
		{
			if (buildingType == unitData.DrillBuildingType)
			{	unitDataList.Add(unitData);}
		}
		// Sets the same shared sort flag as the other overloads, so all three return their lists
		// in the same order.
		ArmUnitData.IsDrillSort				= true;
		unitDataList.Sort();
		return unitDataList;					
	}
	/// <summary>
	/// Keeps units whose ArmCategory matches, then sorts them in the same drill mode as the other
	/// overloads.
	/// </summary>
	public List<ArmUnitData> GetArmUnitList(GLEnum.ArmCategoryType categoryType)
	{
		List<ArmUnitData> unitDataList		= new List<ArmUnitData>();
		foreach (ArmUnitData unitData in m_ArmUnitDataDict.Values)
		{
			if (categoryType == unitData.ArmCategory)
			{	unitDataList.Add(unitData);	}
		}
		ArmUnitData.IsDrillSort				= true;
		unitDataList.Sort();
		return unitDataList;					
	}
	//--------------------------------------------------------------------------
	// ArmSectionData
	//--------------------------------------------------------------------------
    public void ClearArmSectionData()
    {	m_ArmSectionDataDict.Clear();
    }
    /// <summary>
    /// Keyed by ArmSection. A duplicate logs a warning and keeps the first row.
    /// </summary>
    public void AddArmSectionData(ArmSectionData data)
    {
        if (m_ArmSectionDataDict.ContainsKey(data.ArmSection))
		{	GL.Inst.DebugLogWarning("DataManager::AddArmSectionData(" + data.ArmSection.ToString() + ") key has already existed!");	return;	}
        m_ArmSectionDataDict.Add(data.ArmSection, data);
    }
    /// <summary>
    /// Returns null with a warning for a section that is not loaded.
    /// </summary>
    public ArmSectionData GetArmSectionData(GLEnum.ArmSectionType type)
    {	ArmSectionData data = null;
        if (m_ArmSectionDataDict.TryGetValue(type, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetArmSectionData(" + type.ToString() + "): key has not found!");
        return data;
    }
	//--------------------------------------------------------------------------
	// ArmAttackData
	//--------------------------------------------------------------------------
    public void ClearArmAttackData()
    {	m_ArmAttackDataDict.Clear();
    }
    /// <summary>
    /// Keyed by ArmAttack. A duplicate logs a warning and keeps the first row.
    /// </summary>
    public void AddArmAttackData(ArmAttackData data)
    {
        if (m_ArmAttackDataDict.ContainsKey(data.ArmAttack))
		{	GL.Inst.DebugLogWarning("DataManager::AddArmAttackData(" + data.ArmAttack.ToString() + ") key has already existed!");	return;	}
        m_ArmAttackDataDict.Add(data.ArmAttack, data);
    }
    /// <summary>
    /// Returns null with a warning for an attack type that is not loaded.
    /// </summary>
    public ArmAttackData GetArmAttackData(GLEnum.ArmAttackType type)
    {	ArmAttackData data = null;
        if (m_ArmAttackDataDict.TryGetValue(type, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetArmAttackData(" + type.ToString() + "): key has not found!");
        return data;
    }
	//--------------------------------------------------------------------------
	// WeaponData
	//--------------------------------------------------------------------------
    public void ClearWeaponData()
    {	m_WeaponDataDict.Clear();
    }
    /// <summary>
    /// Keyed by WeaponType. The duplicate warning prints the weapon's Name rather than the key.
    /// </summary>
    public void AddWeaponData(WeaponData data)
    {
        if (m_WeaponDataDict.ContainsKey(data.WeaponType))
		{	GL.Inst.DebugLogWarning("DataManager::AddWeaponData(" + data.Name + ") key has already existed!");	return;	}
        m_WeaponDataDict.Add(data.WeaponType, data);
    }
    /// <summary>
    /// Returns null with a warning for a weapon type that is not loaded.
    /// </summary>
    public WeaponData GetWeaponData(GLEnum.WeaponType type)
    {	WeaponData data = null;
        if (m_WeaponDataDict.TryGetValue(type, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetWeaponData(" + type.ToString() + "): key has not found!");
        return data;
    }
	//--------------------------------------------------------------------------
	// TechnologyData
	//--------------------------------------------------------------------------
    public void ClearTechData()
    {	m_TechDataDict.Clear();
    }
    /// <summary>
    /// Keyed by TechType. A duplicate logs a warning and keeps the first row.
    /// </summary>
    public void AddTechData(TechnologyData data)
    {
        if (m_TechDataDict.ContainsKey(data.TechType))
		{	GL.Inst.DebugLogWarning("DataManager::AddTechData(" + data.TechType.ToString() + ") key has already existed!");	return;	}
        m_TechDataDict.Add(data.TechType, data);
    }
	/// <summary>
	/// Returns null with a warning for an unknown tech. GetTechnologyLevelData and
	/// ExtractTechResearchData both go through here.
	/// </summary>
	public TechnologyData GetTechData(int type)
	{	TechnologyData data = null;
	    if (m_TechDataDict.TryGetValue(type, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetTechData(" + type.ToString() + "): key has not found!");
	    return data;
	}
	/// <summary>
	/// One level of a tech; null for an unknown tech or a level above its max.
	/// </summary>
	public TechnologyLevelData GetTechnologyLevelData(GLEnum.TechnologyType techType, int level)
	{	TechnologyData techData = GetTechData((int)techType);
		// Valid levels run from 1 to MaxLevel inclusive. For example, with MaxLevel 5, levels 0
		// and 6 return null and level 5 builds a row.
		if (techData == null || level < 1 || level > techData.MaxLevel) return null;
		// Builds a new TechnologyLevelData from the tech row and level on each call.
		return new TechnologyLevelData(techData, level);
	}
	/// <summary>
	/// Keeps techs that give a positive value for the buff. The list is not sorted, so its order
	/// follows the dictionary's enumeration.
	/// </summary>
	public List<TechnologyData> GetTechList(GLEnum.BuffEffectType effectType)
	{	List<TechnologyData> dataList	= new List<TechnologyData>();
		foreach (TechnologyData data in m_TechDataDict.Values)
		{
			// A value of zero or below means the tech does not grant this buff.
			if (data.GetEffectData(effectType) <= 0) continue;
			dataList.Add(data);
		}
		return dataList;
	}
	/// <summary>
	/// Returns every tech in the category, sorted by TechnologyData's own comparison, whatever its
	/// inactive flag.
	/// </summary>
	public List<TechnologyData> GetTechList(GLEnum.TechCategory category)
    {	
		List<TechnologyData> dataList		= new List<TechnologyData>();
		foreach (TechnologyData data in m_TechDataDict.Values)
		{
			if (data.Category == category)	dataList.Add(data);
		}
		dataList.Sort();
		return dataList;
    }
	/// <summary>
	/// Keeps techs in the category whose inactive flag equals the argument. A tech never flagged
	/// reads as false, so it appears only when inactive is false.
	/// </summary>
	public List<TechnologyData> GetTechList(GLEnum.TechCategory category, bool inactive)
    {
		List<TechnologyData> dataList		= new List<TechnologyData>();
		foreach (TechnologyData data in m_TechDataDict.Values)
		{
			// One test skips both other categories and techs whose flag does not match.
			if (data.Category != category || inactive != GetTechnologyInactvie(data.TechType)) continue;
			dataList.Add(data);
		}
		dataList.Sort();
		return dataList;
    }
	/// <summary>
	/// Toggles the flag. A missing entry reads as false and is stored as true; an existing entry is
	/// flipped. For example, three calls on the same tech leave it true, then false, then true.
	/// </summary>
	public void SetTechnologyInactvie (int techType)
	{
		bool inactive	= false;
		// On a miss, TryGetValue leaves inactive false, so the Add branch stores !false, which is
		// true.
		if (m_TechInactiveFlagDict.TryGetValue (techType, out inactive) == true)
			m_TechInactiveFlagDict[techType] = !inactive;
		else
			m_TechInactiveFlagDict.Add (techType, !inactive);

		// Fires after every toggle, including one that turns a flag back off.
		if (TechInactiveChangedCallBack != null)
			TechInactiveChangedCallBack();
	}
	/// <summary>
	/// Stores the given value by removing any old entry and then adding. The callback fires even
	/// when the value has not changed.
	/// </summary>
	public void SetTechnologyInactvie (int techType, bool inActive)
	{
		if (m_TechInactiveFlagDict.ContainsKey(techType))
			m_TechInactiveFlagDict.Remove(techType);
		m_TechInactiveFlagDict.Add (techType, inActive);
		
		if (TechInactiveChangedCallBack != null)
			TechInactiveChangedCallBack();
	}
	/// <summary>
	/// Returns false for any tech that has never been flagged, including IDs with no tech row.
	/// </summary>
	public bool GetTechnologyInactvie (int techType)
	{
		bool inactiveFlag						= false;
		m_TechInactiveFlagDict.TryGetValue (techType, out inactiveFlag);
		return inactiveFlag;
	}
	/// <summary>
	/// Counts inactive techs in a category that the territory would list. A tech counts when its
	/// view condition holds and its hide condition does not, or when its research status is
	/// Destroy, whatever the conditions say.
	/// </summary>
	public int GetTechnologyInactvieCount(TerritoryData territoryData, GLEnum.TechCategory category)
	{
		// A null territory counts as zero before any tech rows are read.
		if (territoryData == null)	return 0;
		int count															= 0;
		// Gathers the inactive techs of the category first; the loop below then checks each
		// against the territory.
		List<TechnologyData> dataList										= new List<TechnologyData>();
		foreach (TechnologyData data in m_TechDataDict.Values)
		{	if (data.Category != category || !GetTechnologyInactvie (data.TechType)) continue;
			dataList.Add(data);
		}
		
		TerritoryData.TechResearchData	resData								= null;
		bool viewFlag														= false;
		bool hideFlag														= false;
		for (int i = 0, iMax = dataList.Count; i < iMax; i++)
		{	viewFlag														= territoryData.CheckViewTechCondition(dataList[i].ViewTechDict);
			hideFlag														= territoryData.CheckHideTechCondition(dataList[i].HideTechDict);
			resData															= territoryData.GetResearchData(dataList[i].TechType);
			// The test skips a tech only when it is not visible and is not in Destroy status. For
			// example, a tech whose hide condition holds but whose research data is in Destroy
			// status still counts.
			if ((!viewFlag || hideFlag) && (resData == null || resData.ResearchStatus != GLEnum.BuildingStatus.Destroy)) continue;
			++count;
		}
		return count;
	}
	//--------------------------------------------------------------------------
	// HeroUnitData
	//--------------------------------------------------------------------------
    public void ClearHeroUnitData()
    {	m_HeroUnitDataDict.Clear();
    }
    /// <summary>
    /// Keyed by hero ID. A duplicate logs a warning and keeps the first row.
    /// </summary>
    public void AddHeroUnitData(HeroUnitData data)
    {
        if (m_HeroUnitDataDict.ContainsKey(data.ID))
		{	GL.Inst.DebugLogWarning("DataManager::AddHeroUnitData(" + data.ID.ToString() + ") key has already existed!");	return;	}
        m_HeroUnitDataDict.Add(data.ID, data);
    }
    /// <summary>
    /// ID -1 is a sentinel: it returns null without a lookup or a warning. Other missing IDs return
    /// null with a warning.
    /// </summary>
    public HeroUnitData GetHeroUnitData(int id)
    {	if (id == -1) return null;
		HeroUnitData data = null;
        if (m_HeroUnitDataDict.TryGetValue(id, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetHeroUnitData(" + id.ToString() + "): key has not found!");
        return data;
    }
	/// <summary>
	/// Collects heroes that can come from the given section and sorts them. When count is below the
	/// match total, it picks count distinct heroes at random and keeps them in sorted order;
	/// otherwise it returns every match.
	/// </summary>
	public List<HeroUnitData> GetHeroUnitList(GLEnum.HeroSectionType heroSection, int count)
	{		
		List<HeroUnitData> dataList			= new List<HeroUnitData>();
		foreach (HeroUnitData data in m_HeroUnitDataDict.Values)
		{
			if (data.HasComingSection(heroSection))
			{	dataList.Add(data); }
		}
		dataList.Sort();
		
		List<HeroUnitData> rDataList		= null;
		int totalCount						= dataList.Count;
		// Random sampling only runs when fewer heroes are asked for than match. A count equal to
		// or above the total returns the full list.
		if (count < totalCount)
		{															
			List<int> indexList						= new List<int>();
			int index								= 0;
			for (int i = 0; i < count; ++i)
			{
				// Redraws until an index not yet used comes up. The int overload of Random.Range
				// excludes its upper bound, so indices stay from 0 to totalCount - 1.
				do 
				{	index							= UnityEngine.Random.Range(0, totalCount);
				} while (indexList.Contains(index));

				indexList.Add(index);
			}
			// Sorting the drawn indices keeps the output in the hero sort order rather than draw
			// order. For example, with total 5 and count 2, draws of 3 then 1 return dataList[1]
			// and then dataList[3].
			indexList.Sort();

			rDataList							= new List<HeroUnitData>();	
			for (int i = 0; i < count; ++i)
			{	rDataList.Add(dataList[indexList[i]]);
			}
		}
		else
		{
			// Returns the sorted list built above, so the caller gets every match.
			rDataList							= dataList;
		}
		return rDataList;
	}
	/// <summary>
	/// For a Player-type card it returns the given user nickname; any other card returns the hero
	/// row's Name.
	/// </summary>
	public string GetHeroUnitName(HeroUnitData heroData, string userNickName)
	{
		return heroData.CardType == GLEnum.HeroCardType.Player ? userNickName : heroData.Name;
	}
	//--------------------------------------------------------------------------
	public List<HeroUnitData> GetCollectedGradeHeroList(int heroGrade, out int totalCount)
	{
		// collectNo stays 0, so the test below checks bit 0 of Collection. For example, Collection
		// 5 (binary 101) passes and Collection 4 (binary 100) does not.
		int collectNo						= 0;
		List<HeroUnitData> dataList			= new List<HeroUnitData>();
		totalCount							= 0;
		// totalCount counts every hero of the grade that passes the bit test. The returned list
		// holds only those also marked IsCollected, so callers can show "collected out of total".
		foreach (HeroUnitData data in m_HeroUnitDataDict.Values)
		{	if (((data.Collection >> collectNo) & 1) == 1 && data.Grade == heroGrade)
			{	if (data.IsCollected) dataList.Add(data);
				++totalCount;
			}
		}
		return dataList;
	}
	/// <summary>
	/// Sets IsCollected back to false on each hero in the set that still has a row, then empties
	/// the set and resets the max grade to 0.
	/// </summary>
	public void ClearCollectedHeroData()
	{
		foreach (int id in m_CollectedHeroIDSet)
		{	HeroUnitData heroData			= GetHeroUnitData(id);
			if (heroData != null)
			{	heroData.IsCollected		= false;
			}
		}
		// The set is cleared after the loop, because clearing it while enumerating would
		// invalidate the foreach.
		m_CollectedHeroIDSet.Clear();
		m_CollectedMaxHeroGrade				= 0;
	}
	/// <summary>
	/// Ignores an ID already in the set. For a new ID it marks the hero row collected and raises
	/// the max grade. For example, adding a grade 3 hero and then a grade 2 hero leaves the max at
	/// 3.
	/// </summary>
	public void AddCollectedHero(int heroID)
	{
		if (!m_CollectedHeroIDSet.Contains(heroID))
		{	m_CollectedHeroIDSet.Add(heroID);
			// The ID is recorded even when no row exists. ClearCollectedHeroData skips such IDs
			// when resetting flags.
			HeroUnitData heroData			= GetHeroUnitData(heroID);
			if (heroData != null)
			{	heroData.IsCollected		= true;
				m_CollectedMaxHeroGrade		= Mathf.Max(heroData.Grade, m_CollectedMaxHeroGrade);
			}
		}
	}
    //--------------------------------------------------------------------------
    // HeroSkillData
    //--------------------------------------------------------------------------
    public void ClearHeroSkillData()
    {   m_HeroSkillDataDict.Clear();
    }
    /// <summary>
    /// Keyed by skill ID. A duplicate logs a warning and keeps the first row.
    /// </summary>
    public void AddHeroSkillData(HeroSkillData data)
    {
        if (m_HeroSkillDataDict.ContainsKey(data.ID))
        {   GL.Inst.DebugLogWarning("DataManager::AddHeroSkillData(" + data.ID.ToString() + ") key has already existed!");   return; }
        m_HeroSkillDataDict.Add(data.ID, data);
    }
    /// <summary>
    /// ID -1 returns null without a lookup or a warning. Other missing IDs warn and return null.
    /// </summary>
    public HeroSkillData GetHeroSkillData(int id)
    {   if (id == -1 ) return null;
        HeroSkillData data = null;
        if (m_HeroSkillDataDict.TryGetValue(id, out data) == false)
            GL.Inst.DebugLogWarning("DataManager::GetHeroSkillData(" + id.ToString() + "): key has not found!");
        return data;
    }
    /// <summary>
    /// Returns the first skill whose SkillType is None and whose SkillTransType equals the slot ID,
    /// or null when none matches. If several match, which one is returned depends on the
    /// dictionary's enumeration order.
    /// </summary>
    public HeroSkillData GetEmptySkillData(int slotID)
    {   HeroSkillData data = null;
        foreach (HeroSkillData skillData in m_HeroSkillDataDict.Values)
        {
            if( ( skillData.SkillType == GLEnum.HeroSkillType.None ) && ( skillData.SkillTransType == slotID ) )
            {
                data = skillData;
                break;
            }
        }
        return data;
    }
	//--------------------------------------------------------------------------
	// HeroSectionData
	//--------------------------------------------------------------------------
    public void ClearHeroSectionData()
    {	m_HeroSectionDataDict.Clear();
    }
    /// <summary>
    /// Adds the row under its section and coefficient type. The first row for a section creates
    /// that section's inner dictionary. A repeated pair of section and coefficient type logs a
    /// warning and is skipped.
    /// </summary>
    public void AddHeroSectionData(HeroSectionData data)
    {
		Dictionary<GLEnum.HeroStatCoefType, HeroSectionData> statCoefDict = null;
		if (m_HeroSectionDataDict.TryGetValue(data.HeroArmSection, out statCoefDict))
		{	
			statCoefDict									= m_HeroSectionDataDict[data.HeroArmSection];
	        if (statCoefDict.ContainsKey(data.HeroStatCoefType))
			{	GL.Inst.DebugLogWarning("DataManager::AddHeroSectionData(" + data.HeroArmSection.ToString() + ", " + data.HeroStatCoefType + ") key has already existed!");	return;	}
	        statCoefDict.Add(data.HeroStatCoefType, data);
		}
		else
		{	statCoefDict										= new Dictionary<GLEnum.HeroStatCoefType, HeroSectionData>();
			statCoefDict.Add(data.HeroStatCoefType, data);
			m_HeroSectionDataDict.Add(data.HeroArmSection, statCoefDict);
		}
    }
    /// <summary>
    /// Needs both levels to match. A miss at either level leaves data null and logs one warning
    /// naming both keys.
    /// </summary>
    public HeroSectionData GetHeroSectionData(GLEnum.ArmSectionType sectionType, GLEnum.HeroStatCoefType statCoefType)
    {	Dictionary<GLEnum.HeroStatCoefType, HeroSectionData> statCoefDict = null;
		HeroSectionData data										= null;
        if (m_HeroSectionDataDict.TryGetValue(sectionType, out statCoefDict))
		{	statCoefDict.TryGetValue(statCoefType, out data);	}
		if (data == null)
			GL.Inst.DebugLogWarning("DataManager::GetHeroSectionData(" + sectionType.ToString() + ", " + statCoefType + "): key has not found!");
        return data;
    }
	//--------------------------------------------------------------------------
	// HeroItemData
	//--------------------------------------------------------------------------
    public void ClearHeroItemData()
    {	m_HeroItemDataDict.Clear();
    }
    /// <summary>
    /// Keyed by item ID. A duplicate logs a warning and keeps the first row.
    /// </summary>
    public void AddHeroItemData(HeroItemData data)
    {
        if (m_HeroItemDataDict.ContainsKey(data.ID))
		{	GL.Inst.DebugLogWarning("DataManager::AddHeroItemData(" + data.ID.ToString() + ") key has already existed!");	return;	}
        m_HeroItemDataDict.Add(data.ID, data);
    }
    /// <summary>
    /// ID -1 returns null without a lookup or a warning. Other missing IDs warn and return null.
    /// </summary>
    public HeroItemData GetHeroItemData(int id)
    {	if (id == -1 ) return null;
		HeroItemData data = null;
        if (m_HeroItemDataDict.TryGetValue(id, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetHeroItemData(" + id.ToString() + "): key has not found!");
        return data;
    }
	//--------------------------------------------------------------------------
	// HeroItemEquipEffectData
	//--------------------------------------------------------------------------
    public void ClearHeroItemEquipEffectData()
    {	m_HeroItemEquipEffectDataDict.Clear();
    }
    /// <summary>
    /// Keyed by EquipEffectType. A duplicate logs a warning and keeps the first row.
    /// </summary>
    public void AddHeroItemEquipEffectData(HeroItemData.EquipEffectData data)
    {
        if (m_HeroItemEquipEffectDataDict.ContainsKey(data.EquipEffectType))
		{	GL.Inst.DebugLogWarning("DataManager::AddHeroItemData(" + data.EquipEffectType.ToString() + ") key has already existed!");	return;	}
        m_HeroItemEquipEffectDataDict.Add(data.EquipEffectType, data);
    }
    /// <summary>
    /// Returns null with a warning for an effect type that is not loaded.
    /// </summary>
    public HeroItemData.EquipEffectData GetHeroItemEquipEffectData(int effectType)
    {	HeroItemData.EquipEffectData data = null;
        if (m_HeroItemEquipEffectDataDict.TryGetValue(effectType, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetHeroItemEquipEffectData(" + effectType.ToString() + "): key has not found!");
        return data;
    }
	//--------------------------------------------------------------------------
	// EnchantData
	//--------------------------------------------------------------------------
    public HeroItemData.EnchantData GetItemEnchantData(int enchantLevel, GLEnum.ItemGrade itemgrade)
    {	HeroItemData.EnchantData data = null;
        // Builds a new EnchantKey for each lookup, so a hit relies on EnchantKey comparing by its
        // level and grade. The warning only prints the level.
        if (m_HeroItemEnchantDataDict.TryGetValue(new HeroItemData.EnchantKey(enchantLevel, itemgrade), out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetItemEnchantData(" + enchantLevel.ToString() + "): key has not found!");
        return data;
    }
    /// <summary>
    /// Called by ExtractHeroUnitData before the enchant rows are added again.
    /// </summary>
    public void ClearHeroItemEnchantData()
    {	m_HeroItemEnchantDataDict.Clear();
    }
    public void AddHeroItemEnchantData(HeroItemData.EnchantData data)
    {
		// Builds the key the same way GetItemEnchantData does, from EnchantValue and Grade cast to
		// ItemGrade, so the stored key and the lookup key line up.
		HeroItemData.EnchantKey key = new HeroItemData.EnchantKey(data.EnchantValue, (GLEnum.ItemGrade)data.Grade); 
        if (m_HeroItemEnchantDataDict.ContainsKey(key))
		{	GL.Inst.DebugLogWarning("DataManager::AddHeroItemEnchantData(" + data.EnchantValue.ToString() + ") key has already existed!");	return;	}
        m_HeroItemEnchantDataDict.Add(key, data);
    }
	//--------------------------------------------------------------------------
	// QuestData
	//--------------------------------------------------------------------------
	public void ClearQuestData()
	{	m_QuestDataDict.Clear();
	}
	/// <summary>
	/// Keyed by quest ID. A duplicate logs a warning and keeps the first row.
	/// </summary>
	public void AddQuestData(QuestData data)
	{
		if (m_QuestDataDict.ContainsKey(data.ID))
		{	GL.Inst.DebugLogWarning("DataManager::AddQuestData(" + data.ID.ToString() + ") key has already existed!"); return; }
		m_QuestDataDict.Add(data.ID, data);
	}
	/// <summary>
	/// Returns null with a warning for an unknown quest ID.
	/// </summary>
	public QuestData GetQuestData(int id)
	{
		QuestData data = null;
		if (m_QuestDataDict.TryGetValue(id, out data) == false)
		{	GL.Inst.DebugLogWarning("DataManager::GetQuestData(" + id.ToString() + "): key has not found!");	}
		return data;
	}
	/// <summary>
	/// Returns a new list holding every quest row, in no set order.
	/// </summary>
	public List<QuestData> GetQuestList()
	{
		return new List<QuestData>(m_QuestDataDict.Values);
	}
	//--------------------------------------------------------------------------
	// Start Intro
	//--------------------------------------------------------------------------
	public void ClearStartIntroData()
	{	m_MainStartIntroList.Clear();
	}
	/// <summary>
	/// Note the argument order: the intro ID comes first, but the mission ID is the key.
	/// SortedList.Add throws on a repeated mission ID instead of warning like the dictionary
	/// adders.
	/// </summary>
	public void AddStartIntroData(int introID, int missionID)
	{
		m_MainStartIntroList.Add(missionID, introID);
	}
	/// <summary>
	/// Returns the intro of the largest mission key not above missionID, or 0 when missionID is
	/// below every key. For example, with 1→10 and 5→20, mission 3 gives 10, mission 5 gives 20 and
	/// mission 0 gives 0.
	/// </summary>
	public int GetMainStartIntro(int missionID)
	{
		int introID											= 0;
		
		foreach (KeyValuePair<int, int> keyData in m_MainStartIntroList)
		{
			int key											= keyData.Key;
			if (missionID >= key)
			{	introID										= keyData.Value;
			}
			else
			{
				// Keys come in ascending order, so once one exceeds missionID no later key can
				// match.
				break;
			}
		}
		return introID;
	}
	//--------------------------------------------------------------------------
	// ShopItemData
	//--------------------------------------------------------------------------
	public void ClearShopItemData()
	{	m_ShopItemDataDict.Clear();
		// Clearing the shop also empties the cash and discount tables, because ExtractShopItemData
		// refills all three after a single clear call.
		m_ShopItemDataCashDict.Clear();
		m_ShopDiscountDataDict.Clear();
	}
	public void AddShopItemData(ShopItemData data)
	{
		if (m_ShopItemDataDict.ContainsKey(data.ID))
		{	GL.Inst.DebugLogWarning("DataManager::AddShopItemData(" + data.ID.ToString() + ") key has already existed!"); return; }
		m_ShopItemDataDict.Add(data.ID, data);
	}
	public void AddShopItemCashData(ShopItemCashData data)
	{
		if (m_ShopItemDataCashDict.ContainsKey(data.ID))
		{	GL.Inst.DebugLogWarning("DataManager::AddShopItemCashData(" + data.ID.ToString() + ") key has already existed!"); return; }
		m_ShopItemDataCashDict.Add(data.ID, data);
	}
	/// <summary>
	/// Steps through categories from Cash to Parts by integer value. For each, it joins the IDs
	/// listed for that category with commas and stores the string in ConfigData. For example, IDs 3
	/// and 7 give "3,7".
	/// </summary>
	public void MakeShopItemHashData()
	{
		for (GLEnum.ShopItemCategory category = GLEnum.ShopItemCategory.Cash; category <= GLEnum.ShopItemCategory.Parts; ++category)
		{	string[] arrayID													= GetShopItemIDList(category).ToArray();
			string id															= string.Join(",", arrayID);
			m_ConfigData.SetShopItemHash(category, id);
		}
	}
	/// <summary>
	/// Returns null with a warning for an unknown shop ID.
	/// </summary>
	public ShopItemData GetShopItemData(int id)
	{	ShopItemData data = null;
		if (m_ShopItemDataDict.TryGetValue(id, out data) == false)
			GL.Inst.DebugLogWarning("DataManager::GetShopItemData(" + id.ToString() + "): key has not found!");
		return data;
	}
	/// <summary>
	/// Checks the key first, so an unknown ID does nothing. The cash table is not touched.
	/// </summary>
	public void RemoveShopItemData(int id)
	{
		if (m_ShopItemDataDict.ContainsKey(id) == true) m_ShopItemDataDict.Remove(id);
	}
	/// <summary>
	/// Returns the first item of that item type in the full list, whatever its pay type or
	/// category, or null when none matches.
	/// </summary>
	public ShopItemData GetShopItemData(GLEnum.ShopItemType itemType)
	{
		List<ShopItemData> dataList							= GetShopItemList();
		foreach (ShopItemData data in dataList)
		{
			if (itemType == data.ItemType)
			{
				return data;
			}
		}
		return null;
	}
	/// <summary>
	/// Returns a new list of every shop item, unfiltered and unsorted. The category and type
	/// overloads build on it.
	/// </summary>
	public List<ShopItemData> GetShopItemList()
	{
		return new List<ShopItemData>(m_ShopItemDataDict.Values);
	}
	/// <summary>
	/// Keeps items of the category paid as Free, Diamond or ETC, then sorts them by ShopItemData's
	/// comparison. Items with any other pay type are left out.
	/// </summary>
	public List<ShopItemData> GetShopItemList(GLEnum.ShopItemCategory category)
	{
		List<ShopItemData> dataList							= GetShopItemList();
		List<ShopItemData> outList							= new List<ShopItemData>();
		
		foreach (ShopItemData data in dataList)
		{
			if (data.Category == category)
			{
				if (data.PayType == GLEnum.ShopItemPayType.Free ||
                    data.PayType == GLEnum.ShopItemPayType.Diamond  ||
                    data.PayType == GLEnum.ShopItemPayType.ETC)
                {
					outList.Add(data);
				}
			}
		}
		outList.Sort();
		return outList;
	}
	/// <summary>
	/// Uses the same pay-type filter as the category overload, but matches on ItemType instead.
	/// </summary>
	public List<ShopItemData> GetShopItemList(GLEnum.ShopItemType itemType)
	{
		List<ShopItemData> dataList							= GetShopItemList();
		List<ShopItemData> outList							= new List<ShopItemData>();
		
		foreach (ShopItemData data in dataList)
		{
			if (data.ItemType == itemType)
			{
				if (data.PayType == GLEnum.ShopItemPayType.Free ||
                    data.PayType == GLEnum.ShopItemPayType.Diamond ||
                    data.PayType == GLEnum.ShopItemPayType.ETC)
                {
					outList.Add(data);
				}
			}
		}
		outList.Sort();
		return outList;
	}
	/// <summary>
	/// Returns the IDs of GetShopItemList(category) as strings, in that sorted order.
	/// MakeShopItemHashData joins these into the config hash.
	/// </summary>
	public List<string> GetShopItemIDList(GLEnum.ShopItemCategory category)
	{
		List<ShopItemData> dataList							= GetShopItemList(category);
		List<string> outList								= new List<string>();
		
		foreach (ShopItemData data in dataList)
		{
			outList.Add(data.ID.ToString());
		}
		return outList;
	}
	/// <summary>
	/// Keeps cash products that are marked IsItemShow, carry the fixed bundle identifier, and
	/// belong to the client's market.
	/// </summary>
	public List<ShopItemCashData> GetShopItemCashList()
	{									
		GLEnum.MarketType marketType						= GL.Inst.ClientMarket;
		List<ShopItemCashData> dataList						= new List<ShopItemCashData>();
		foreach (ShopItemCashData data in m_ShopItemDataCashDict.Values)
		{
			if(data.IsItemShow && data.BundleIdentifier == "com.ralvitia.OrpheusStoryGlobal" && data.MarketType == marketType)
			{	dataList.Add(data); }
		}
		return dataList;
	}
	/// <summary>
	/// Uses the same filter as GetShopItemCashList but keys the result by MarketItemID. Two
	/// products sharing a MarketItemID would make Dictionary.Add throw.
	/// </summary>
	public Dictionary<string, ShopItemCashData> GetShopItemCashDict()
	{									
		GLEnum.MarketType marketType						= GL.Inst.ClientMarket;
		Dictionary<string, ShopItemCashData> dataDict		= new Dictionary<string, ShopItemCashData>();
		
		foreach (ShopItemCashData data in m_ShopItemDataCashDict.Values)
		{
			if(data.IsItemShow && data.BundleIdentifier == "com.ralvitia.OrpheusStoryGlobal" && data.MarketType == marketType)
			{	
				dataDict.Add(data.MarketItemID, data);
			}
		}
		return dataDict;
	}
	/// <summary>
	/// Finds the first product in the group for this bundle and market, and returns whatever
	/// BuyItemManager.UpdateLocalPriceData returns for it. It does not check IsItemShow. Returns
	/// null when no product matches.
	/// </summary>
	public ShopItemCashData GetShopItemCashData(int groupID)
	{
		GLEnum.MarketType marketType						= GL.Inst.ClientMarket;
		foreach (ShopItemCashData data in m_ShopItemDataCashDict.Values)
		{
			if (data.GroupID == groupID && data.BundleIdentifier == "com.ralvitia.OrpheusStoryGlobal" && data.MarketType == marketType)
			{
				return BuyItemManager.Inst.UpdateLocalPriceData(data);
			}
		}
		return null;
	}
	/// <summary>
	/// Returns the ProductType of the first product with this market item ID for the current bundle
	/// and market. An unmatched ID falls back to Consumable.
	/// </summary>
	public GLEnum.ProductType GetCashProductType(string marketItemID)
	{
		GLEnum.MarketType marketType						= GL.Inst.ClientMarket;
		foreach (ShopItemCashData data in m_ShopItemDataCashDict.Values)
		{
			if (data.MarketItemID == marketItemID && data.BundleIdentifier == "com.ralvitia.OrpheusStoryGlobal" && data.MarketType == marketType)
			{
				return data.ProductType;
			}
		}
		return GLEnum.ProductType.Consumable;
	}
	/// <summary>
	/// True only when the product lookup finds Subscription. Unknown IDs default to Consumable, so
	/// they give false.
	/// </summary>
	public bool IsSubscriptionItem(string marketItemID)
	{
		return GetCashProductType(marketItemID) == GLEnum.ProductType.Subscription;
	}
	/// <summary>
	/// Lists market item IDs for the current bundle and market. Unlike GetShopItemCashList it does
	/// not check IsItemShow, so hidden products are included.
	/// </summary>
	public List<string> GetShopItemMarketIDList()
	{		
		GLEnum.MarketType marketType						= GL.Inst.ClientMarket;
		List<string> outList								= new List<string>();
		
		foreach (ShopItemCashData data in m_ShopItemDataCashDict.Values)
		{
			if(data.BundleIdentifier == "com.ralvitia.OrpheusStoryGlobal" && data.MarketType == marketType)
			{	outList.Add(data.MarketItemID);	}
		}
		return outList;
	}
	/// <summary>
	/// Filters on an exact pay type given by the caller, instead of the fixed Free, Diamond and ETC
	/// set, then sorts.
	/// </summary>
	public List<ShopItemData> GetMarketItemList(GLEnum.ShopItemCategory category, GLEnum.ShopItemPayType  payType)
	{									
		List<ShopItemData> dataList							= GetShopItemList();
		List<ShopItemData> outList							= new List<ShopItemData>();
		
		foreach (ShopItemData data in dataList)
		{
			if (data.Category == category && data.PayType == payType)
			{
				outList.Add(data);
			}
		}
		outList.Sort();
		return outList;
	}
	/// <summary>
	/// Matches both category and item type but leaves out Diamond-priced items, then sorts.
	/// </summary>
	public List<ShopItemData> GetMarketItemList(GLEnum.ShopItemCategory category, GLEnum.ShopItemType  itemType)
	{									
		List<ShopItemData> dataList							= GetShopItemList();
		List<ShopItemData> outList							= new List<ShopItemData>();
		
		foreach (ShopItemData data in dataList)
		{
			if (data.Category == category && data.ItemType == itemType && data.PayType != GLEnum.ShopItemPayType.Diamond)
			{
				outList.Add(data);
			}
		}
		outList.Sort();
		return outList;
	}
	//--------------------------------------------------------------------------
	// ShopDiscountData
	//--------------------------------------------------------------------------
	public void AddShopDiscountData(int count, float discount)
	{
		// A repeated extension count logs a warning and keeps the first rate.
		if (m_ShopDiscountDataDict.ContainsKey(count))
		{	GL.Inst.DebugLogWarning("DataManager::AddShopDiscountData(" + count.ToString() + ") key has already existed!"); return; }
		m_ShopDiscountDataDict.Add(count, discount);
	}
	/// <summary>
	/// Returns the largest extension count, or 0 when no discounts are loaded.
	/// </summary>
	public int GetShopDiscountMaxCount()
	{
		int countMax										= 0;
		foreach (int count in m_ShopDiscountDataDict.Keys)
		{
			if (countMax < count)
			{	countMax									= count;	}
		}
		return countMax;
	}
	/// <summary>
	/// Returns the pairs as a new list in ascending count order, as the sorted dictionary keeps
	/// them.
	/// </summary>
	public List<KeyValuePair<int,float>> GetShopDiscountData()
	{
		return new List<KeyValuePair<int,float>>(m_ShopDiscountDataDict);
	}
	//--------------------------------------------------------------------------
	// VIPInfoData
	//--------------------------------------------------------------------------
	public void ClearVIPInfoData()
	{	m_VIPInfoDataDict.Clear();
	}
	/// <summary>
	/// Keyed by VIPID. A duplicate logs a warning and keeps the first row.
	/// </summary>
	public void AddVIPInfoData(VIPInfoData data)
	{
		if (m_VIPInfoDataDict.ContainsKey(data.VIPID))
		{	GL.Inst.DebugLogWarning("DataManager::AddVIPInfoData(" + data.VIPID.ToString() + ") key has already existed!"); return; }
		m_VIPInfoDataDict.Add(data.VIPID, data);
	}
	/// <summary>
	/// Returns null with a warning for an unknown VIP ID.
	/// </summary>
	public VIPInfoData GetVIPInfoData(int id)
	{
		VIPInfoData data = null;
		if (m_VIPInfoDataDict.TryGetValue(id, out data) == false)
		{	GL.Inst.DebugLogWarning("DataManager::GetVIPInfoData(" + id.ToString() + "): key has not found!");	}
		return data;
	}
	/// <summary>
	/// Returns the row with the highest VIPPoint threshold not above point, or null when point is
	/// below every threshold. For example, with thresholds 0, 100 and 500, a point of 250 picks the
	/// row at 100.
	/// </summary>
	public VIPInfoData GetVIPInfoDataByPoint(int point)
	{
		VIPInfoData vipData							= null;
		foreach (VIPInfoData data in m_VIPInfoDataDict.Values)
		{
			if (point >= data.VIPPoint)
			{
				if ((vipData == null) || (vipData.VIPPoint < data.VIPPoint))
				{	vipData								= data;	}							
			}
		}
		return vipData;
	}
	/// <summary>
	/// Returns the row whose VIPLevel matches, or null when none does. If several rows share a
	/// level, the last one enumerated is returned.
	/// </summary>
	public VIPInfoData GetVIPInfoDataByLevel(int level)
	{
		VIPInfoData vipData							= null;
		foreach (VIPInfoData data in m_VIPInfoDataDict.Values)
		{
			if (level == data.VIPLevel)
			{	vipData								= data;	}
		}
		return vipData;
	}
	//--------------------------------------------------------------------------
	// Facebook
	//--------------------------------------------------------------------------
	public bool FacebookShare(GLEnum.FacebookShareType FBShareType, object subData, long subLongData)
	{
        // Each share type picks a boast row with a different second key. Hero hiring uses the
        // hero's grade and VIP level-up uses the VIP level. Hero collection and main quest use
        // subLongData cast to int. Guild creation and heroine use -1.
        ManageInfoData.FacebookBoastData	FBBoastData			= null;
		switch (FBShareType)
		{
		case GLEnum.FacebookShareType.HireHero:
	        // A subData that is not a HeroUnitData leaves the boast row null, so no popup opens
	        // and the method returns false.
	        if (subData is HeroUnitData)
	        {   HeroUnitData heroData	= (HeroUnitData)subData;
                FBBoastData	            = DM.Inst.ManageData.GetFacebookBoastData(GLEnum.FacebookShareType.HireHero, heroData.Grade);
	        }
			break;
		case GLEnum.FacebookShareType.CollectHero:
            FBBoastData		            = DM.Inst.ManageData.GetFacebookBoastData(GLEnum.FacebookShareType.CollectHero, (int)subLongData);
			break;
		case GLEnum.FacebookShareType.CreateGuild:
            FBBoastData		            = DM.Inst.ManageData.GetFacebookBoastData(GLEnum.FacebookShareType.CreateGuild, -1);
			break;
		// Like HireHero, this needs the matching data type in subData. Otherwise nothing is shown.
		case GLEnum.FacebookShareType.LevelupVIP:
            if (subData is VIPInfoData)
	        {   VIPInfoData vipData		= (VIPInfoData)subData;
                FBBoastData	            = DM.Inst.ManageData.GetFacebookBoastData(GLEnum.FacebookShareType.LevelupVIP, vipData.VIPLevel);
	        }
			break;
		case GLEnum.FacebookShareType.MainQuest:
            FBBoastData		            = DM.Inst.ManageData.GetFacebookBoastData(GLEnum.FacebookShareType.MainQuest, (int)subLongData);
			break;
		case GLEnum.FacebookShareType.GetHeroine:
            FBBoastData		            = DM.Inst.ManageData.GetFacebookBoastData(GLEnum.FacebookShareType.GetHeroine, -1);
			break;
		}

        // Opens the popup only when a boast row was found, and copies the share type and both
        // sub-values so the popup has everything it needs.
        if (FBBoastData != null)
        {
            FacebookSharePopup fbSharePopup     = GL.Inst.PopupMgr.ShowPopup<FacebookSharePopup>();
            fbSharePopup.m_FBShareType          = FBShareType;
            fbSharePopup.m_SubData              = subData;
            fbSharePopup.m_SubLongData          = subLongData;
            fbSharePopup.m_FacebookBoastData    = FBBoastData;
        }
		// True exactly when a popup was opened.
		return (FBBoastData != null);
	}
	//--------------------------------------------------------------------------
	// Local Files
	//--------------------------------------------------------------------------
	public void SaveLangXMLToFile(SystemLanguage lang, string xmlData)
	{	GL.Inst.DebugLog("DataManager::SaveLangXMLToFile(" + lang + ")");
		// Stores the language XML through FileManager, which parses it before writing.
		FileManager.SaveLanguageData(lang, xmlData);
	}
	public string LoadLangXMLFromFile(SystemLanguage lang)
	{	GL.Inst.DebugLog("DataManager::LoadLangXMLFromFile(" + lang + ")");
		// Returns the saved XML text, or an empty string when the file is missing or cannot be
		// parsed.
		return FileManager.ReadLanguageData(lang);
	}
	public void DeleteLangXMLFile(SystemLanguage lang)
	{	GL.Inst.DebugLog("DataManager::DeleteLangXMLFile(" + lang + ")");
		FileManager.DeleteLanguageData(lang);
	}
	public void SaveUserInfoDataToFile(string gameID, byte[] userInfoData)
	{	GL.Inst.DebugLog("DataManager::SaveUserInfoDataToFile(" + gameID + ")");
		// The game ID goes into the file name, so each ID gets its own user info file.
		FileManager.SaveUserInfoData(gameID, userInfoData);
	}
	public byte[] LoadUserInfoDataFromFile(string gameID)
	{	GL.Inst.DebugLog("DataManager::LoadUserInfoDataFromFile(" + gameID + ")");
		// Returns null when no file exists for this game ID.
		return FileManager.ReadUserInfoData(gameID);
	}
	public void DeleteUserInfoDataFile(string gameID)
	{	GL.Inst.DebugLog("DataManager::DeleteUserInfoDataFile(" + gameID + ")");
		FileManager.DeleteUserInfoData(gameID);
	}
	public void SaveKingdomInfoDataToFile(long kingdomID, byte[] kingdomInfoData)
	{	GL.Inst.DebugLog("DataManager::SaveKingdomInfoDataToFile(" + kingdomID + ")");
		// Each kingdom ID gets its own file.
		FileManager.SaveKingdomInfoData(kingdomID, kingdomInfoData);
	}
	public byte[] LoadKingdomInfoDataFromFile(long kingdomID)
	{	GL.Inst.DebugLog("DataManager::LoadKingdomInfoDataFromFile(" + kingdomID + ")");
		// Returns null when no file exists for this kingdom ID.
		return FileManager.ReadKingdomInfoData(kingdomID);
	}
	public void DeleteKingdomInfoDataFile(long kingdomID)
	{	GL.Inst.DebugLog("DataManager::DeleteKingdomInfoDataFile(" + kingdomID + ")");
		FileManager.DeleteKingdomInfoData(kingdomID);
	}
	/// <summary>
	/// Each of these pairs passes raw code-data bytes to a fixed file name in the game data folder;
	/// no decoding happens at this level.
	/// </summary>
	public void SaveBuildingCodeData(byte[] codeData)		{	FileManager.SaveBuildingCodeData(codeData);			}
	public byte[] ReadBuildingCodeData()					{	return FileManager.ReadBuildingCodeData();			}
	public void SaveHeroCodeData(byte[] codeData)			{	FileManager.SaveHeroCodeData(codeData);				}
	public byte[] ReadHeroCodeData()						{	return FileManager.ReadHeroCodeData();				}
	public void SaveArmUnitCodeData(byte[] codeData)		{	FileManager.SaveArmUnitCodeData(codeData);			}
	public byte[] ReadArmUnitCodeData()						{	return FileManager.ReadArmUnitCodeData();			}
	public void SaveTechCodeData(byte[] codeData)			{	FileManager.SaveTechCodeData(codeData);				}
	public byte[] ReadTechCodeData()						{	return FileManager.ReadTechCodeData();				}
	public void SaveVisualNovelCodeData(byte[] codeData)	{	FileManager.SaveVisualNovelCodeData(codeData);		}
	public byte[] ReadVisualNovelCodeData()					{	return FileManager.ReadVisualNovelCodeData();		}
	public void SaveQuestCodeData(byte[] codeData)			{	FileManager.SaveQuestCodeData(codeData);			}
	public byte[] ReadQuestCodeData()						{	return FileManager.ReadQuestCodeData();				}
	public void SaveShopItemCodeData(byte[] codeData)		{	FileManager.SaveShopItemCodeData(codeData);			}
	public byte[] ReadShopItemCodeData()					{	return FileManager.ReadShopItemCodeData();			}
	public void SaveBundleInfoCodeData(byte[] codeData)		{	FileManager.SaveBundleInfoCodeData(codeData);		}
	public byte[] ReadBundleInfoCodeData()					{	return FileManager.ReadBundleInfoCodeData();		}
	public void SaveManageInfoCodeData(byte[] codeData)		{	FileManager.SaveManageInfoCodeData(codeData);		}
	public byte[] ReadManageInfoCodeData()					{	return FileManager.ReadManageInfoCodeData();		}
	public void SaveVIPInfoCodeData(byte[] codeData)		{	FileManager.SaveVIPInfoCodeData(codeData);			}
	public byte[] ReadVIPInfoCodeData()						{	return FileManager.ReadVIPInfoCodeData();			}
	public void SaveGuildCodeData(byte[] codeData)			{	FileManager.SaveGuildCodeData(codeData);			}
	public byte[] ReadGuildCodeData()						{	return FileManager.ReadGuildCodeData();				}
	public void SaveFormatCodeData(byte[] codeData)			{	FileManager.SaveFormatCodeData(codeData);			}
	public byte[] ReadFormatCodeData()						{	return FileManager.ReadFormatCodeData();			}
	public void SaveEventCodeData(byte[] codeData)			{	FileManager.SaveEventCodeData(codeData);			}
	public byte[] ReadEventCodeData()						{	return FileManager.ReadEventCodeData();				}
	/// <summary>
	/// Checks only that the file exists under the bundle folder.
	/// </summary>
	public bool HasBundleFile(string bundleFileName)
	{	return FileManager.HasBundleFile(bundleFileName);
	}
	public void SaveBundleFile(string bundleFileName, byte[] codeData)
	{	FileManager.SaveBundleFile(bundleFileName, codeData);
	}
	public byte[] ReadBundleFile(string bundleFileName)
	{	return FileManager.ReadBundleFile(bundleFileName);
	}
	/// <summary>
	/// Saves the texture as PNG bytes without encryption. ReadImageFile is the matching reader.
	/// </summary>
	public void SaveImageFile(string imageFileName, Texture2D texImageData)
	{	byte[] imageBytes									= texImageData.EncodeToPNG();
		FileManager.SaveImageFile(imageFileName, imageBytes);
	}
	public Texture2D ReadImageFile(string imageFileName)
	{	byte[] imageBytes									= FileManager.ReadImageFile(imageFileName);
		// The 1×1 size is a placeholder; LoadImage resizes the texture to the image it decodes.
		Texture2D texture									= new Texture2D(1, 1);
		texture.LoadImage(imageBytes);
		return texture;
	}
	/// <summary>
	/// File layout: the UTF-8 bytes of CHECKMASK, then 4 bytes from BitConverter holding the plain
	/// PNG length, then the AES-CBC cipher text. The file name is passed to the cipher helper as
	/// well, so the same name is needed to read it back.
	/// </summary>
	public void SaveImageEncryptionFile(string imageFileName, Texture2D texImageData)
	{
		byte[] maskBytes									= Encoding.UTF8.GetBytes(CHECKMASK);
		byte[] imageBytes									= texImageData.EncodeToPNG();
		byte[] encodedBytes									= Utils.AES_CBC_Encodeing(imageBytes, CHECKMASK, imageFileName);
		// BitConverter writes in the platform's byte order. The value is the length of the
		// unencrypted PNG, not of the cipher text.
		byte[] lengthBytes									= BitConverter.GetBytes(imageBytes.Length);
		byte[] fileBytes									= new byte[maskBytes.Length + lengthBytes.Length + encodedBytes.Length];
		Buffer.BlockCopy(maskBytes, 0, fileBytes, 0, maskBytes.Length);
		Buffer.BlockCopy(lengthBytes, 0, fileBytes, maskBytes.Length, lengthBytes.Length);
		Buffer.BlockCopy(encodedBytes, 0, fileBytes, maskBytes.Length + lengthBytes.Length, encodedBytes.Length);
		FileManager.SaveImageFile(imageFileName, fileBytes);
	}
	/// <summary>
	/// Reverses the save layout: it skips the header and the 4 length bytes, decrypts the rest with
	/// the same key and file name, and decodes the PNG. A missing or empty file, or any exception,
	/// gives null.
	/// </summary>
	public Texture2D ReadImageEncryptionFile(string imageFileName)
	{
		byte[] maskBytes									= Encoding.UTF8.GetBytes(CHECKMASK);
		try
		{
			byte[] fileBytes								= FileManager.ReadImageFile(imageFileName);
			// Handles a missing file (null) and a zero-length file before any slicing.
			if (fileBytes == null || fileBytes.Length == 0)	return null;

			// The header length is the UTF-8 byte count of CHECKMASK, matching what the writer put
			// first.
			byte[] headerBytes								= new byte[maskBytes.Length];
			Buffer.BlockCopy(fileBytes, 0, headerBytes, 0, headerBytes.Length);
			byte[] lengthBytes								= new byte[4];
			Buffer.BlockCopy(fileBytes, headerBytes.Length, lengthBytes, 0, lengthBytes.Length);
			// The cipher text is whatever remains after the header and the 4 length bytes. A file
			// shorter than those two fails here, and the catch turns that into null.
			byte[] encodedBytes								= new byte[fileBytes.Length - headerBytes.Length - lengthBytes.Length];
			Buffer.BlockCopy(fileBytes, headerBytes.Length + lengthBytes.Length, encodedBytes, 0, encodedBytes.Length);
			byte[] imageBytes								= Utils.AES_CBC_Decoding(encodedBytes, CHECKMASK, imageFileName);
			// Creates an RGB24 texture without mipmaps; LoadImage then replaces its size with the
			// decoded image's size.
			Texture2D texture								= new Texture2D(1, 1, TextureFormat.RGB24, false);
			texture.LoadImage(imageBytes);
			return texture;
		}
		catch
		{
			return null;
		}
	}

    //==========================================================================
	// 데이터매칭 : 서버로부터 받아온 데이터에 로컬 데이터를 연결
    //==========================================================================
	public class BattleLogDataExtractor
	{
        /// <summary>
        /// Replaces DM.Inst.BattleLogInfoData with a new object built from the server's dictionary
        /// on each call.
        /// </summary>
        public static void ExtractBattleLogInfoData(long logID, GLEnum.BattleResultType result, Dictionary<string, object> battleLogInfoDataDict)
        {
            DM.Inst.BattleLogInfoData   = new BattleLogInfoData(logID, result, battleLogInfoDataDict);
        }
    }
    /// <summary>
    /// Each Extract method parses one JSON table with JsonUtility, clears the matching DM tables,
    /// refills them, and only then sets its load flag. A flag, once set, is never set back to false
    /// after the static constructor.
    /// </summary>
    public class CodeDataExtractor
    {
        /// <summary>
        /// Set to true only at the end of ExtractBuildingData. An exception partway through leaves
        /// it false.
        /// </summary>
        public static bool IsBuildingDataLoad { get; private set; }
        public static bool IsHeroUnitDataLoad { get; private set; }
        public static bool IsArmUnitDataLoad { get; private set; }
        public static bool IsTechDataLoad { get; private set; }
		public static bool IsVisualNovelDataLoad { get; private set; }
		public static bool IsQuestDataLoad { get; private set; }
        public static bool IsShopItemDataLoad { get; private set; }
        public static bool IsBundleInfoDataLoad { get; private set; }
		public static bool IsManageInfoDataLoad { get; private set; }
		public static bool IsVIPInfoDataLoad { get; private set; }
		public static bool IsGuildDataLoad { get; private set; }
		public static bool IsFormatDataLoad { get; private set; }
		public static bool IsEventDataLoad { get; private set; }

		/// <summary>
		/// Sets every load flag false before any Extract method can run.
		/// </summary>
		static CodeDataExtractor()
        {
            IsBuildingDataLoad		= false;
            IsHeroUnitDataLoad		= false;
            IsArmUnitDataLoad		= false;
            IsTechDataLoad			= false;
			IsVisualNovelDataLoad	= false;
			IsQuestDataLoad			= false;
			IsShopItemDataLoad		= false;
			IsBundleInfoDataLoad	= false;
			IsManageInfoDataLoad	= false;
			IsVIPInfoDataLoad		= false;
			IsGuildDataLoad			= false;
			IsFormatDataLoad		= false;
			IsEventDataLoad			= false;
		}
        /// <summary>
        /// Replaces the building rows, adding each building's Tip to the random tip strings, and
        /// then replaces the shrine exploration rows.
        /// </summary>
        public static void ExtractBuildingData(string buildingJsonData)
        {
            JStruct.BuildingCodeData buildingCodeData   = JsonUtility.FromJson<JStruct.BuildingCodeData>(buildingJsonData);

			DM.Inst.ClearBuildingData();
			foreach (JStruct.BuildingCodeData.BuildingData jData in buildingCodeData.BuildingDataList)
			{
				BuildingData data                       = new BuildingData(jData);
				DM.Inst.AddBuildingData(data);
				GL.Inst.LocalStringMgr.AddRandomTipString(data.Tip);
			}

			DM.Inst.ClearShrineExplorationData();
			foreach (JStruct.BuildingCodeData.ShrineExplorationData jData in buildingCodeData.ShrineExplorationDataList)
			{
				ShrineExplorationData	shrineExplorationData	= new ShrineExplorationData(jData);
				DM.Inst.AddShrineExplorationData(shrineExplorationData);
			}

			// Set only after both the building and shrine tables are filled.
			IsBuildingDataLoad					= true;
		}
        /// <summary>
        /// Clears and refills the hero section, skill, unit, item, equip effect and enchant tables
        /// one after another from a single JSON document.
        /// </summary>
        public static void ExtractHeroUnitData(string heroJsonData)
        {
            JStruct.HeroUnitCodeData heroUnitCodeData   = JsonUtility.FromJson<JStruct.HeroUnitCodeData>(heroJsonData);

            DM.Inst.ClearHeroSectionData();
            foreach (JStruct.HeroUnitCodeData.HeroSectionData jData in heroUnitCodeData.HeroSectionDataList)
            {
                DM.Inst.AddHeroSectionData(new HeroSectionData(jData));
            }

            DM.Inst.ClearHeroSkillData();
            foreach (JStruct.HeroUnitCodeData.HeroSkillData jData in heroUnitCodeData.HeroSkillDataList)
            {
                DM.Inst.AddHeroSkillData(new HeroSkillData(jData));
            }

			DM.Inst.ClearHeroUnitData();
			foreach (JStruct.HeroUnitCodeData.HeroUnitData jData in heroUnitCodeData.HeroUnitDataList)
			{
				DM.Inst.AddHeroUnitData(new HeroUnitData(jData));
			}

            DM.Inst.ClearHeroItemData();
            foreach (JStruct.HeroUnitCodeData.HeroItemData jData in heroUnitCodeData.HeroItemDataList)
            {	DM.Inst.AddHeroItemData(new HeroItemData(jData));
            }

            DM.Inst.ClearHeroItemEquipEffectData();
            foreach (JStruct.HeroUnitCodeData.ItemEquipEffectData jData in heroUnitCodeData.ItemEquipEffectDataList)
            {	DM.Inst.AddHeroItemEquipEffectData(new HeroItemData.EquipEffectData(jData));   }
            
            DM.Inst.ClearHeroItemEnchantData();
            foreach (JStruct.HeroUnitCodeData.ItemEnchantData jData in heroUnitCodeData.ItemEnchantDataList)
            {	DM.Inst.AddHeroItemEnchantData(new HeroItemData.EnchantData(jData));   }

			// The flag covers all six hero-related tables, not just the hero units.
			IsHeroUnitDataLoad					= true;
        }
        /// <summary>
        /// Replaces the unit, section, attack type and weapon tables from one JSON document.
        /// </summary>
        public static void ExtractArmUnitData(string armUnitJsonData)
        {
            JStruct.ArmUnitCodeData armUnitCodeData     = JsonUtility.FromJson<JStruct.ArmUnitCodeData>(armUnitJsonData);

            DM.Inst.ClearArmUnitData();
            foreach (JStruct.ArmUnitCodeData.ArmUnitData jData in armUnitCodeData.ArmUnitDataList)
            {	DM.Inst.AddArmUnitData(new ArmUnitData(jData));		}
			
			DM.Inst.ClearArmSectionData();
			foreach (JStruct.ArmUnitCodeData.ArmSectionData jData in armUnitCodeData.ArmSectionDataList)
			{	DM.Inst.AddArmSectionData(new ArmSectionData(jData));	}
			
			DM.Inst.ClearArmAttackData();
			foreach (JStruct.ArmUnitCodeData.AttackTypeData jData in armUnitCodeData.AttackTypeDataList)
			{	DM.Inst.AddArmAttackData(new ArmAttackData(jData));	}
			
			DM.Inst.ClearWeaponData();
			foreach (JStruct.ArmUnitCodeData.WeaponData jData in armUnitCodeData.WeaponDataList)
			{	DM.Inst.AddWeaponData(new WeaponData(jData));	}
			
			IsArmUnitDataLoad					= true;
		}
        /// <summary>
        /// Replaces every tech row. The inactive flags are kept, because they live in a separate
        /// dictionary.
        /// </summary>
        public static void ExtractTechData(string techJsonData)
        {
            JStruct.TechCodeData techCodeData     = JsonUtility.FromJson<JStruct.TechCodeData>(techJsonData);

            DM.Inst.ClearTechData();
			foreach (JStruct.TechCodeData.TechData jData in techCodeData.TechDataList)
			{
                DM.Inst.AddTechData(new TechnologyData(jData));
			}
		
			IsTechDataLoad          = true;
		}
		/// <summary>
		/// Clears the visual novel manager, then adds categories, novels, characters and NPCs in
		/// that order.
		/// </summary>
		public static void ExtractVisualNovelData(string vnJsonData)
		{
            JStruct.VisualNovelCodeData vnCodeData		= JsonUtility.FromJson<JStruct.VisualNovelCodeData>(vnJsonData);
			
			DM.Inst.ClearVisualNovelData();
            foreach (JStruct.VisualNovelCodeData.Category jData in vnCodeData.CategoryList)
			{
				DM.Inst.VNDataMgr.AddCategoryData(new VisualNovelCategoryData(jData));
			}

			foreach (JStruct.VisualNovelCodeData.VisualNovelData jData in vnCodeData.VisualNovelDataList)
			{
				DM.Inst.VNDataMgr.AddVisualNovelData(new VisualNovelData(jData));
			}

			foreach (JStruct.VisualNovelCodeData.Character jData in vnCodeData.CharacterList)
			{
				DM.Inst.VNDataMgr.AddCharacterData(new VisualNovelCharData(jData));
			}

			foreach (JStruct.VisualNovelCodeData.NPC jData in vnCodeData.NPCList)
			{
				DM.Inst.VNDataMgr.AddNPCData(new VisualNovelNPCData(jData));
			}

			// Runs after all four lists are added, so it works on the complete set of categories
			// and novels.
			DM.Inst.VNDataMgr.CreatCategoryVNNoData();
            IsVisualNovelDataLoad       = true;
		}
		/// <summary>
		/// Replaces the quest rows and the mission-to-intro table.
		/// </summary>
		public static void ExtractQuestData(string questJsonData)
		{
			JStruct.QuestCodeData questCodeData					= JsonUtility.FromJson<JStruct.QuestCodeData>(questJsonData);

			DM.Inst.ClearQuestData();
			foreach (JStruct.QuestCodeData.QuestData jData in questCodeData.QuestDataList)
			{
				DM.Inst.AddQuestData(new QuestData(jData));
			}

			DM.Inst.ClearStartIntroData();
			foreach (JStruct.QuestCodeData.MainStartIntro jData in questCodeData.MainStartIntroList)
            {
				// AddStartIntroData takes the intro ID first and uses the mission ID as the key.
				DM.Inst.AddStartIntroData(jData.IntroID, jData.MissionID);
            }
            IsQuestDataLoad = true;
		}
		/// <summary>
		/// One ClearShopItemData call empties the shop, cash and discount tables, and the three
		/// loops then refill them.
		/// </summary>
		public static void ExtractShopItemData(string shopItemJsonData)
		{
			JStruct.ShopItemCodeData shopItemCodeData			= JsonUtility.FromJson<JStruct.ShopItemCodeData>(shopItemJsonData);
			
			DM.Inst.ClearShopItemData();
			foreach (JStruct.ShopItemCodeData.ShopItemData jData in shopItemCodeData.ShopItemDataList)
			{
				DM.Inst.AddShopItemData(new ShopItemData(jData));
			}

			foreach (JStruct.ShopItemCodeData.ShopItemCashData jData in shopItemCodeData.ShopItemCashDataList)
			{
				DM.Inst.AddShopItemCashData(new ShopItemCashData(jData));
			}

			foreach (JStruct.ShopItemCodeData.ShopItemPeriodDiscount jData in shopItemCodeData.ShopItemPeriodDiscountList)
			{
				DM.Inst.AddShopDiscountData(jData.ExtensionCount, jData.DiscountRate);
			}
			// Builds the per-category ID strings only after the shop items are all loaded.
			DM.Inst.MakeShopItemHashData();
			IsShopItemDataLoad									= true;
		}
        /// <summary>
        /// Passes the bundle URL, the size limit and the parsed bundle list to the resource
        /// manager; nothing is stored in DM.
        /// </summary>
        public static void ExtractBundleInfoData(string bundleUrl, long bundleMaxSize, string bundleInfoJsonData)
        {
            JStruct.BundleInfoCodeData bundleInfoCodeData       = JsonUtility.FromJson<JStruct.BundleInfoCodeData>(bundleInfoJsonData);
            GL.Inst.ResourceMgr.InitResourceInfo(bundleUrl, bundleMaxSize, bundleInfoCodeData);
			
			IsBundleInfoDataLoad								= true;
		}
		/// <summary>
		/// Replaces ManageData with a new object built from the parsed JSON.
		/// </summary>
		public static void ExtractManageInfoData(string manageInfoJsonData)
		{
			JStruct.ManageInfoCodeData manageInfoCodeData		= JsonUtility.FromJson<JStruct.ManageInfoCodeData>(manageInfoJsonData);
			
			DM.Inst.ManageData									= new ManageInfoData(manageInfoCodeData);
			
			IsManageInfoDataLoad								= true;
		}
		/// <summary>
		/// Replaces the VIP table with the parsed VIP rows.
		/// </summary>
		public static void ExtractVIPInfoData(string vipInfoJsonData)
		{
			JStruct.VIPInfoCodeData shopItemCodeData			= JsonUtility.FromJson<JStruct.VIPInfoCodeData>(vipInfoJsonData);
			
			DM.Inst.ClearVIPInfoData();
			foreach (JStruct.VIPInfoCodeData.VIPData jData in shopItemCodeData.VIPDataList)
			{
				DM.Inst.AddVIPInfoData(new VIPInfoData(jData));
			}

			IsVIPInfoDataLoad									= true;
		}
		/// <summary>
		/// Replaces GuildCodeData with a new object built from the parsed JSON.
		/// </summary>
		public static void ExtractGuildData(string guildJsonData)
		{
			JStruct.GuildCodeData guildCodeData					= JsonUtility.FromJson<JStruct.GuildCodeData>(guildJsonData);
			
			DM.Inst.GuildCodeData								= new GuildData.GuildCodeData (guildCodeData);
			
			IsGuildDataLoad										= true;
		}
		/// <summary>
		/// Passes the parsed format strings to the local string manager; nothing is stored in DM.
		/// </summary>
		public static void ExtractFormatData(string formatJsonData)
		{
			JStruct.FormatCodeData formatCodeData				= JsonUtility.FromJson<JStruct.FormatCodeData>(formatJsonData);
			GL.Inst.LocalStringMgr.ExtractFormatData(formatCodeData);

			IsFormatDataLoad									= true;
		}
		/// <summary>
		/// Replaces EventData with a new object built from the parsed JSON.
		/// </summary>
		public static void ExtractEventData(string eventJsonData)
		{
			JStruct.EventCodeData eventCodeData					= JsonUtility.FromJson<JStruct.EventCodeData>(eventJsonData);
			DM.Inst.EventData									= new EventData(eventCodeData);
			IsEventDataLoad										= true;
		}
    }
    /// <summary>
    /// Applies server dictionaries to the current territory, or to a given one. Most methods clear
    /// a collection, deserialize into it, and then invoke the territory's matching callbacks.
    /// Callers must make sure UserInfoData.CurrTerritoryData is set.
    /// </summary>
    public class TerritoryDataExtractor
    {
		/// <summary>
		/// Reads through DM.Inst each time, so it follows ClearUserInfoData replacing the user data
		/// object.
		/// </summary>
		private static TerritoryData GetCurrTerritoryData()
		{
			return DM.Inst.UserInfoData.CurrTerritoryData;
		}
        //==================================================================================================
		// 영지 공용 정보
        //==================================================================================================
		public static void ExtractTerritoryKingdomData(Dictionary<string, object> dataDict)
		{
			// Copies the world, kingdom and kingdom land fields from the dictionary into the
			// current territory.
			TerritoryData cTerritoryData							= GetCurrTerritoryData();
			cTerritoryData.WorldID									= JsonUtil.GetIntValue(dataDict, "WorldID");
			cTerritoryData.WorldAddress								= JsonUtil.GetIntValue(dataDict, "WorldAddress");
			cTerritoryData.KingdomID								= JsonUtil.GetLongValue(dataDict, "KingdomID");											
			cTerritoryData.KingdomAddress							= JsonUtil.GetLongValue(dataDict, "KingdomAddress");
			cTerritoryData.KingdomTaxRate							= JsonUtil.GetFloatValue(dataDict, "KingdomTaxRate");
			cTerritoryData.KingdomNotice							= JsonUtil.GetStringValue(dataDict, "KingdomNotice");
			cTerritoryData.KingdomLandID							= (GLEnum.KingdomLandIndex)JsonUtil.GetIntValue(dataDict, "KingdomLandID");
			cTerritoryData.KingdomLandAddrX							= JsonUtil.GetIntValue(dataDict, "KingdomLandAddrX");
			cTerritoryData.KingdomLandAddrY							= JsonUtil.GetIntValue(dataDict, "KingdomLandAddrY");

			//기본적으로 Territory는 DM.UserInfoData.CurrTerritoryData가 현재 영지를 알고 있으므로
			//Current Territory에 대한 것은 별도로 저장하지 않아도 되나,
			//나의 영지 정보를 수정하기 위해서 Current Territory 정보는 자신의 영지에 대한 정보가 맞는지 확인해야 함	
			KingdomData.LandData			mTerrKLandData	= cTerritoryData.UserInfoData.GetUserTerrKLandData(cTerritoryData.TerritoryID);
			// Null when the user's land list has no entry for this territory's ID; in that case
			// only the territory itself is updated.
			if (mTerrKLandData != null)
			{
				mTerrKLandData.Kingdom.WorldID						= cTerritoryData.WorldID;
				mTerrKLandData.Kingdom.WorldAddress					= cTerritoryData.WorldAddress;
				mTerrKLandData.Kingdom.KingdomID					= cTerritoryData.KingdomID;
				mTerrKLandData.Kingdom.KingdomAddress				= cTerritoryData.KingdomAddress;
				mTerrKLandData.Kingdom.KingdomTaxRate				= cTerritoryData.KingdomTaxRate;
				mTerrKLandData.Kingdom.KingdomNotice				= cTerritoryData.KingdomNotice;

				mTerrKLandData.LandIndex							= cTerritoryData.KingdomLandID;
				mTerrKLandData.AddrX								= cTerritoryData.KingdomLandAddrX;
				mTerrKLandData.AddrY								= cTerritoryData.KingdomLandAddrY;
			}
		}
		//==================================================================================================
		// BuildingData
		//==================================================================================================
		public static void ExtractLandData(GLEnum.TerritoryLandIndex landID, Dictionary<string, object> dataDict)
		{
			// Updates the land at the given index from the server's building fields.
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			TerritoryData.LandData cLandData										= cTerritoryData.GetLandData(landID);
			GLEnum.BuildingType eBuildingType										= (GLEnum.BuildingType)JsonUtil.GetIntValue(dataDict, "BuildingType");
			// BuildingType None clears the land's building; any other type is looked up in the
			// building table, which is null if not loaded.
			cLandData.Building														= (eBuildingType == GLEnum.BuildingType.None ) ? null : DM.Inst.GetBuildingData(eBuildingType);
			cLandData.BuildingLevel													= JsonUtil.GetIntValue(dataDict, "BuildingLevel");
			cLandData.BuildingStatus												= (GLEnum.BuildingStatus)JsonUtil.GetIntValue(dataDict, "BuildingStatus");
			cLandData.BuildStartTime												= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "BuildStartTime"));
			cLandData.BuildReqTime													= JsonUtil.GetLongValue(dataDict, "BuildReqTime");
		}
		/// <summary>
		/// Marks the land as Destroy with level 0 and no building. The buildingType argument is not
		/// read.
		/// </summary>
		public static void RemoveLandData(GLEnum.TerritoryLandIndex landID, GLEnum.BuildingType	buildingType)
		{
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			TerritoryData.LandData cLandData										= cTerritoryData.GetLandData(landID);
			cLandData.Building														= null;
			cLandData.BuildingStatus												= GLEnum.BuildingStatus.Destroy;
			cLandData.BuildingLevel													= 0;
		}
		//==================================================================================================
		public static void SetNotifyTimer(GLEnum.CompleteType type, int id)
		{	System.DateTime startTime;
			// Each case below assigns all three locals, and the default case returns early, so
			// every path that reaches SetActionTime has them set.
			long reqTime;
			int variable;

			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			switch (type)
			{	case GLEnum.CompleteType.Building:
				{	TerritoryData.LandData cLandData							= cTerritoryData.GetLandData((GLEnum.TerritoryLandIndex)id);
					// For buildings, id is a land index. The notification's variable is the type
					// of the building standing on that land, so the land must hold a building.
					startTime													= cLandData.BuildStartTime;
					reqTime														= cLandData.BuildReqTime;
					variable													= (int)cLandData.Building.BuildingType;
				}	break;
				case GLEnum.CompleteType.Research:
				{	TerritoryData.TechResearchData cResearchData				= cTerritoryData.GetResearchData(id);
					// For research, id is the tech type and is also passed as the variable. The
					// research entry must already exist.
					startTime													= cResearchData.ResearchStartTime;
					reqTime														= cResearchData.ResearchReqTime;
					variable													= id;
				}	break;
				case GLEnum.CompleteType.ArmUnitDrill:
				{	TerritoryData.ArmUnitDrillData cArmUnitDrillData			= cTerritoryData.GetArmUnitDrillData(id);
					// For drills, id is the unit type, and the drill entry must already exist.
					startTime													= cArmUnitDrillData.DrillStartTime;
					reqTime														= cArmUnitDrillData.DrillReqTime;
					variable													= id;
				}	break;
				default:
					return;
			}
			// Schedules the notification with the current territory's name and the start time and
			// duration from the matching entry.
			GL.Inst.NotifyMgr.SetActionTime(type, variable, cTerritoryData.Name, startTime, reqTime);
		}
		public static void ResetNotifyTimer(GLEnum.CompleteType type, int id, DateTime startTime, long reqTime, Dictionary<string, object> dataDict)
		{
			// A NotifyVariable of -1 means the action has ended, so the timer is removed instead
			// of being reset with the name and end time from the dictionary.
			int variable														= JsonUtil.GetIntValue(dataDict, "NotifyVariable");
			if (variable != -1)
				GL.Inst.NotifyMgr.ResetActionTime(startTime, reqTime, type, variable, JsonUtil.GetStringValue(dataDict, "NotifyTerritoryNameValue"), JsonUtil.GetStringValue(dataDict, "NotifyEndTime"));
			else
				GL.Inst.NotifyMgr.RemoveActionTime(type, startTime, reqTime);
		}
		//==================================================================================================
		// TechnologyData
		//==================================================================================================
		public static void ExtractTechResearchData(int techType, Dictionary<string, object> dataDict)
		{
			// Stores the tech level, creates the research entry if needed, and then updates its
			// status and timing fields.
			TerritoryData cTerritoryData										= GetCurrTerritoryData();
			// Null when the tech is not loaded. A research entry created below would then carry a
			// null TechData.
			TechnologyData cTechData											= DM.Inst.GetTechData(techType);
			int techLevel														= JsonUtil.GetIntValue(dataDict, "TechLevel");
            cTerritoryData.SetTechnologyLevel(techType, techLevel);

			//연구정보 업데이트
			TerritoryData.TechResearchData cResearchData						= cTerritoryData.GetResearchData(techType);
			// Creates the research entry the first time the tech is reported, linking it to its
			// tech row and territory.
			if (cResearchData == null)
			{	cResearchData													= new TerritoryData.TechResearchData();
				cResearchData.TechData											= cTechData;
				cResearchData.Territory											= cTerritoryData;
				cTerritoryData.AddResearchData(cResearchData);
			}

			GLEnum.BuildingStatus status										= (GLEnum.BuildingStatus)JsonUtil.GetIntValue(dataDict, "ResearchStatus");
			// Any status other than Destroy is stored as Completed. For example, a status that is
			// neither Destroy nor Completed becomes Completed.
			status																= (status == GLEnum.BuildingStatus.Destroy) ? status : GLEnum.BuildingStatus.Completed;
			cResearchData.ResearchStatus										= status;
			cResearchData.ResearchStartTime										= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "ResearchStartTime"));
			cResearchData.ResearchReqTime										= JsonUtil.GetLongValue(dataDict, "ResearchReqTime");
		}
		//==================================================================================================
		// ArmUnitData
		//==================================================================================================
		public static void ExtractArmUnitData(Dictionary<string, object> dataDict)
		{	ExtractArmUnitData(GetCurrTerritoryData(), dataDict);
		}
		/// <summary>
		/// Clears the territory's corps data before deserializing, so units missing from the
		/// dictionary do not linger, and then invokes the unit count callback.
		/// </summary>
		public static void ExtractArmUnitData(TerritoryData territoryData, Dictionary<string, object> dataDict)
		{
			territoryData.ClearArmCorpsData();
			TerritoryDataSerializer.JsonDeserializeArmUnitData(dataDict, territoryData);

			if (territoryData.ArmUnitCountUpdatedCallBack != null)
			{	territoryData.ArmUnitCountUpdatedCallBack();	}
		}
		/// <summary>
		/// Updates or creates the drill entry for the unit type, then brings the held unit count
		/// and the total up to the server's values.
		/// </summary>
		public static void ExtractArmUnitDrillData(int unitType, Dictionary<string, object> dataDict)
		{
			TerritoryData cTerritoryData										= GetCurrTerritoryData();
			ArmUnitData cArmUnitData											= DM.Inst.GetArmUnitData(unitType);
			
			//여단별 신병생산 데이터 갱신
			TerritoryData.ArmUnitDrillData cDrillData							= cTerritoryData.GetArmUnitDrillData(unitType);
			// Creates the drill entry the first time the unit type is reported, linking it to its
			// unit row and territory.
			if (cDrillData == null)
			{	cDrillData														= new TerritoryData.ArmUnitDrillData();
				cDrillData.UnitData												= cArmUnitData;
				cDrillData.Territory											= cTerritoryData;
				cTerritoryData.AddArmUnitDrillData(cDrillData);
			}
			
			GLEnum.BuildingStatus status										= (GLEnum.BuildingStatus)JsonUtil.GetIntValue(dataDict, "DrillStatus");
			// Any status other than Destroy is stored as Completed, as in the research extractor.
			status																= (status == GLEnum.BuildingStatus.Destroy) ? status : GLEnum.BuildingStatus.Completed;
			cDrillData.DrillStatus												= status;
			cDrillData.DrillCount												= JsonUtil.GetIntValue(dataDict, "DrillCount");
			cDrillData.DrillStartTime											= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "DrillStartTime"));
			cDrillData.DrillReqTime												= JsonUtil.GetLongValue(dataDict, "DrillReqTime");
			
			//보유하고 있는 병력 갱신
			//훈련소를 통해 추가된 데이터
			long UnitCount														= JsonUtil.GetLongValue(dataDict, "UnitCount");
            //  Q.AddArmUnitDrill으로 들어오는 경우도 있어서 증가치를 구해서 더함.
			cTerritoryData.AddArmUnitCount(unitType, (UnitCount - cTerritoryData.GetArmUnitCount(unitType)));
			
			// The total is set directly from the server value rather than added to.
			long TotalUnitCount													= JsonUtil.GetLongValue(dataDict, "TotalUnitCount");
			cTerritoryData.UpdateTotalArmUnitDataCount(unitType, TotalUnitCount);

			if (cTerritoryData.ArmUnitCountUpdatedCallBack != null)
			{	cTerritoryData.ArmUnitCountUpdatedCallBack();	}
		}
		/// <summary>
		/// Refreshes the drill entry, if there is one, and the total count. The held unit count is
		/// not changed.
		/// </summary>
		public static void ExtractCancelArmUnitDrillData(int unitType, Dictionary<string, object> dataDict)
		{
			TerritoryData cTerritoryData										= GetCurrTerritoryData();
			TerritoryData.ArmUnitDrillData cDrillData							= cTerritoryData.GetArmUnitDrillData(unitType);
			if (cDrillData != null)
			{
				GLEnum.BuildingStatus status									= (GLEnum.BuildingStatus)JsonUtil.GetIntValue(dataDict, "DrillStatus");
				status															= (status == GLEnum.BuildingStatus.Destroy) ? status : GLEnum.BuildingStatus.Completed;
				cDrillData.DrillStatus											= status;
				cDrillData.DrillCount											= JsonUtil.GetIntValue(dataDict, "DrillCount");
				cDrillData.DrillStartTime										= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "DrillStartTime"));
				cDrillData.DrillReqTime											= JsonUtil.GetLongValue(dataDict, "DrillReqTime");
			}
			
			long TotalUnitCount													= JsonUtil.GetLongValue(dataDict, "TotalUnitCount");
			cTerritoryData.UpdateTotalArmUnitDataCount(unitType, TotalUnitCount);
			
			if (cTerritoryData.ArmUnitCountUpdatedCallBack != null)
			{	cTerritoryData.ArmUnitCountUpdatedCallBack();	}
		}
		/// <summary>
		/// Refreshes only the drill entry. It does not touch the total count and invokes no
		/// callback.
		/// </summary>
		public static void ExtractReduceArmUnitDrillData(int unitType, Dictionary<string, object> dataDict)
		{
			TerritoryData cTerritoryData										= GetCurrTerritoryData();
			TerritoryData.ArmUnitDrillData cDrillData							= cTerritoryData.GetArmUnitDrillData(unitType);
			if (cDrillData != null)
			{
				GLEnum.BuildingStatus status									= (GLEnum.BuildingStatus)JsonUtil.GetIntValue(dataDict, "DrillStatus");
				status															= (status == GLEnum.BuildingStatus.Destroy) ? status : GLEnum.BuildingStatus.Completed;
				cDrillData.DrillStatus											= status;
				cDrillData.DrillCount											= JsonUtil.GetIntValue(dataDict, "DrillCount");
				cDrillData.DrillStartTime										= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "DrillStartTime"));
				cDrillData.DrillReqTime											= JsonUtil.GetLongValue(dataDict, "DrillReqTime");
			}
		}
		/// <summary>
		/// TerritoryUnit lowers the held count, InjuredUnit lowers the injured count. Any other
		/// delete type changes nothing, but the callback still fires.
		/// </summary>
		public static void SetDeleteArmUnit(GLEnum.ArmUnitDeleteType m_DeleteUnitType, int m_UnitType, long m_UnitCount)
		{
			TerritoryData cTerritoryData										= GetCurrTerritoryData();
			switch (m_DeleteUnitType)
			{
			case GLEnum.ArmUnitDeleteType.TerritoryUnit:
				cTerritoryData.AddArmUnitCount(m_UnitType, -m_UnitCount);
				break;
			case GLEnum.ArmUnitDeleteType.InjuredUnit:
				cTerritoryData.AddArmUnitInjuredCount(m_UnitType, -m_UnitCount);
				break;
			}

			if (cTerritoryData.ArmUnitCountUpdatedCallBack != null)
			{	cTerritoryData.ArmUnitCountUpdatedCallBack();	}
		}

        //==================================================================================================
		// 부상 병력
        //==================================================================================================
		public static void ExtractArmUnitInjuredData(Dictionary<string, object> dataDict)
		{	ExtractArmUnitInjuredData(GetCurrTerritoryData(), dataDict);
		}
		/// <summary>
		/// Clears the injured units before deserializing, then invokes the unit count callback.
		/// </summary>
		public static void ExtractArmUnitInjuredData(TerritoryData territoryData, Dictionary<string, object> dataDict)
		{
			territoryData.ClearArmUnitInjuredData();
			TerritoryDataSerializer.JsonDeserializeArmUnitInjuredData(dataDict, territoryData);
			
			if (territoryData.ArmUnitCountUpdatedCallBack != null)
			{	territoryData.ArmUnitCountUpdatedCallBack();	}
		}
        //==================================================================================================
		// 자원 데이터
        //==================================================================================================
		public static void ExtractResourceData(Dictionary<string, object> dataDict)
		{	ExtractResourceData(GetCurrTerritoryData(), dataDict);
		}
		/// <summary>
		/// Sets the storage count, then each resource count together with its update time, then the
		/// per-hour and per-day rates, and invokes the resource and goods callbacks last.
		/// </summary>
		public static void ExtractResourceData(TerritoryData territoryData, Dictionary<string, object> dataDict)
		{
			territoryData.ResStorageCount											= JsonUtil.GetDoubleValue(dataDict, "ResStorageCount");
			
            // The two locals are reused for each resource in turn: the count and its update time
            // string.
            double														    calResValue						= 0;
			string														    calTimeString					= string.Empty;

			calResValue																= JsonUtil.GetDoubleValue(dataDict, "GoldCount");
			calTimeString															= JsonUtil.GetStringValue(dataDict, "GoldCountUpdatedTime");
			territoryData.SetGoldCount(calResValue, GL.Inst.TimeMgr.ParseExact(calTimeString));
			
			calResValue																= JsonUtil.GetDoubleValue(dataDict, "FoodCount");
			calTimeString															= JsonUtil.GetStringValue(dataDict, "FoodCountUpdatedTime");
			territoryData.SetFoodCount(calResValue, GL.Inst.TimeMgr.ParseExact(calTimeString));
			
			calResValue																= JsonUtil.GetDoubleValue(dataDict, "WoodCount");
			calTimeString															= JsonUtil.GetStringValue(dataDict, "WoodCountUpdatedTime");
			territoryData.SetWoodCount(calResValue, GL.Inst.TimeMgr.ParseExact(calTimeString));
			
			calResValue																= JsonUtil.GetDoubleValue(dataDict, "IronCount");
			calTimeString															= JsonUtil.GetStringValue(dataDict, "IronCountUpdatedTime");
			territoryData.SetIronCount(calResValue, GL.Inst.TimeMgr.ParseExact(calTimeString));
			
			calResValue																= JsonUtil.GetDoubleValue(dataDict, "GoodsCount");
			calTimeString															= JsonUtil.GetStringValue(dataDict, "GoodsCountUpdatedTime");
			territoryData.SetGoodsCount(calResValue, GL.Inst.TimeMgr.ParseExact(calTimeString));
			
			calResValue																= JsonUtil.GetDoubleValue(dataDict, "HeroDrillCount");
			calTimeString															= JsonUtil.GetStringValue(dataDict, "HeroDrillCountUpdatedTime");
			territoryData.SetHeroDrillCount(calResValue, GL.Inst.TimeMgr.ParseExact(calTimeString));
			
			// Gold, food, wood and iron come as hourly rates; goods and hero drill come as daily
			// rates.
			territoryData.GoldCountPerHour											= JsonUtil.GetDoubleValue(dataDict, "GoldCountPerHour");
			territoryData.FoodCountPerHour											= JsonUtil.GetDoubleValue(dataDict, "FoodCountPerHour");
			territoryData.WoodCountPerHour											= JsonUtil.GetDoubleValue(dataDict, "WoodCountPerHour");
			territoryData.IronCountPerHour											= JsonUtil.GetDoubleValue(dataDict, "IronCountPerHour");
			territoryData.GoodsCountPerDay											= JsonUtil.GetDoubleValue(dataDict, "GoodsCountPerDay");
			territoryData.HeroDrillCountPerDay										= JsonUtil.GetDoubleValue(dataDict, "HeroDrillCountPerDay");

			// Both callbacks fire after all counts and rates are stored, so listeners see a
			// consistent set of values.
			if (territoryData.ResCountUpdatedCallBack != null)
			{	territoryData.ResCountUpdatedCallBack();	}
			if (territoryData.GoodsCountUpdatedCallBack != null)
			{	territoryData.GoodsCountUpdatedCallBack();	}
		}
        //==================================================================================================
		// HiringHeroLineData
        //==================================================================================================
		public static void ExtractHiringHeroLineData(Dictionary<string, object> dataDict)
		{	ExtractHiringHeroLineData(GetCurrTerritoryData(), dataDict);
		}
		/// <summary>
		/// Stores only the hiring line count.
		/// </summary>
		public static void ExtractHiringHeroLineData(TerritoryData territoryData, Dictionary<string, object> dataDict)
		{
			territoryData.HiringHeroLineCount										= JsonUtil.GetIntValue(dataDict, "HiringHeroLineCount");
		}
		
        //==================================================================================================
		// 프로모션 정보
        //==================================================================================================
		public static void ExtractPromotionData(Dictionary<string, object> dataDict)
		{	ExtractPromotionData(GetCurrTerritoryData(), dataDict);
		}
		/// <summary>
		/// Copies the shrine promotion fields from the dictionary into the territory's
		/// ShrinePromotionData.
		/// </summary>
		public static void ExtractPromotionData(TerritoryData territoryData, Dictionary<string, object> dataDict)
		{
			territoryData.ShrinePromotionData.KingdomMessage						= JsonUtil.GetStringValue(dataDict, "KingdomMessage");
			territoryData.ShrinePromotionData.PromotionStartTime					= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "PromotionStartTime"));
			territoryData.ShrinePromotionData.DurationTime							= JsonUtil.GetLongValue(dataDict, "DurationTime");
			territoryData.ShrinePromotionData.EmptyTerrCount						= JsonUtil.GetIntValue(dataDict, "EmptyTerrCount");
			territoryData.ShrinePromotionData.OccupyTerrCount						= JsonUtil.GetIntValue(dataDict, "OccupyTerrCount");
			territoryData.ShrinePromotionData.OccupyGarrisonCount					= JsonUtil.GetIntValue(dataDict, "OccupyGarrisonCount");
			territoryData.ShrinePromotionData.OccupyUserCount						= JsonUtil.GetIntValue(dataDict, "OccupyUserCount");
		}
		
        //==================================================================================================
		// 영지 사원 영웅 목록 정보
        //==================================================================================================
		public static void ExtractTempleHero(long befHeroID, Dictionary<string, object> dataDict)
		{
			// befHeroID is narrowed to int. An ID of -1 resolves to a null hero without a warning,
			// and so does a TempleHero value of -1.
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			int heroID																= JsonUtil.GetIntValue(dataDict, "TempleHero");	
			cTerritoryData.SetTempleHeroData(DM.Inst.GetHeroUnitData((int)befHeroID), DM.Inst.GetHeroUnitData(heroID));
		}
		/// <summary>
		/// Builds the temple hero list from IDs and replaces the territory's list along with its
		/// update time.
		/// </summary>
		public static void ExtractTempleHeroList(Dictionary<string, object> dataDict)
		{
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			List<object> jHeroList													= JsonUtil.GetListValue(dataDict, "TempleHeroList");
			
			List<HeroUnitData> hiredheroList										= new List<HeroUnitData>();
			// Each list element must be a boxed long, since the foreach's explicit conversion
			// unboxes it as long; it is then narrowed to int for the lookup.
			foreach (long heroID in jHeroList)
			{
				hiredheroList.Add(DM.Inst.GetHeroUnitData((int)heroID));
			}
			
			cTerritoryData.TempleHeroUpdateTime										= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "TempleHeroUpdateTime"));
			// Replaces the whole list rather than merging into it. Unknown IDs appear in it as
			// nulls.
			cTerritoryData.TempleHeroList											= hiredheroList;
		}
        //==================================================================================================
		// 영지 영웅 목록 정보
        //==================================================================================================
		public static void ExtractTerritoryHeroList(Dictionary<string, object> dataDict)
		{
			// Clears the territory heroes, deserializes the new ones, and then invokes the unit
			// count and hero data callbacks.
			TerritoryData territoryData												= GetCurrTerritoryData();
			territoryData.ClearHeroData();
			TerritoryDataSerializer.JsonDeserializeTerritoryHeroData(dataDict, territoryData);
			
			if (territoryData.ArmUnitCountUpdatedCallBack != null)
			{	territoryData.ArmUnitCountUpdatedCallBack();	}
			if (territoryData.HeroDataUpdatedCallBack != null)
			{	territoryData.HeroDataUpdatedCallBack();		}
			
			// Assigns the same value again, which runs the LordHeroHiredID setter once more after
			// the hero list has been rebuilt.
			territoryData.LordHeroHiredID											= territoryData.LordHeroHiredID; //메시지를 임무중으로 갱신
		}
        //==================================================================================================
		// 파견 대기실 영웅 목록 정보
        //==================================================================================================
		public static void ExtractDispatchHeroList(Dictionary<string, object> dataDict)
		{
			// Clears the dispatch data before deserializing, then invokes the dispatch callback.
			TerritoryData territoryData												= GetCurrTerritoryData();
			territoryData.ClearDispatchData();
			TerritoryDataSerializer.JsonDeserializeDispatchHeroData(dataDict, territoryData);
			
			if (territoryData.DispatchDataUpdatedCallBack != null)
			{	territoryData.DispatchDataUpdatedCallBack();	}
		}
        //==================================================================================================
		// 회복실 영웅 목록 정보
        //==================================================================================================
		public static void ExtractHeroHealingDataList(Dictionary<string, object> dataDict)
		{
			// Clears the healing data before deserializing, then invokes the healing callback.
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			cTerritoryData.ClearHeroHealingData();
			TerritoryDataSerializer.JsonDeserializeHeroHealingData(dataDict, cTerritoryData);
			
			if (cTerritoryData.HeroHealingDataUpdatedCallBack != null)
			{	cTerritoryData.HeroHealingDataUpdatedCallBack();	}
		}
		//==================================================================================================
		// 인접 영토 정보 - 교역에서만 사용
		//==================================================================================================
		public static void ExtractNeighborDataList( Dictionary <string, object> dataDict )
		{
			// Clears both the neighbor lands and the trade data, since this dictionary refills
			// both, and invokes both neighbor callbacks afterwards.
			TerritoryData cTerritoryData									= GetCurrTerritoryData();
			cTerritoryData.ClearNeighborKLandData();
			cTerritoryData.ClearNeighborTradeData();

			List<object> jNeighberList										= JsonUtil.GetListValue (dataDict, "NeighborList");	
			
			KingdomData.NeighborLandData cNeighborLandData					= null;
			// Each list element must be a dictionary, as the foreach's explicit conversion casts
			// it.
			foreach (Dictionary <string, object> jNeighberData in jNeighberList)
			{	
				cNeighborLandData											= KingdomDataSerializer.DoJsonDeserializeNeighborKingdomLandData(jNeighberData, true);
				cTerritoryData.AddNeighborKLandData(cNeighborLandData);
			}
			
			TerritoryDataSerializer.JsonDeserializeTradeData(dataDict, cTerritoryData);
			
			if(cTerritoryData.NeighborDataUpdatedCallBack != null)
			{	cTerritoryData.NeighborDataUpdatedCallBack();	}			
			if(cTerritoryData.NeighborTradeDataUpdatedCallBack != null)
			{	cTerritoryData.NeighborTradeDataUpdatedCallBack();	}
			
		}
        //==================================================================================================
		// 교역 보너스 목록 정보
        //==================================================================================================
		public static void ExtractTradePromotionDataList(long index, Dictionary<string, object> dataDict)
		{
			// Works page by page: index 0 clears the promotions before adding, and later indexes
			// append. For example, pages 0 then 1 give the union of both pages.
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			
			if (index == 0)	cTerritoryData.ClearTradePromoData();
			
			List<object> jTradePromotionList										= JsonUtil.GetListValue(dataDict, "TradePromotionList");
			KingdomData.TradePromotionData cTradePromotionData						= null;
			foreach (Dictionary<string, object> jTradeData in jTradePromotionList)
			{	cTradePromotionData													= KingdomDataSerializer.DoJsonDeserializeTradePromotionData(jTradeData);
				cTerritoryData.AddTradePromoData(cTradePromotionData);
			}
		}
		//==================================================================================================
		// 교역 도시 상태 정보
		//==================================================================================================
		public static void ExtractTradeStatusDataList( Dictionary <string, object> dataDict )
		{			
			// Replaces the trade status list; no callback is invoked.
			TerritoryData cTerritoryData									= GetCurrTerritoryData();
			cTerritoryData.ClearTradeStatusData();			

			List<object> jTradeCityStateList								= JsonUtil.GetListValue (dataDict, "TradeStatusList");
			KingdomData.TradeStatusData cTradeStatusData					= null;
			foreach (Dictionary <string, object> jTradeData in jTradeCityStateList)
			{	cTradeStatusData											= KingdomDataSerializer.DoJsonDeserializeTradeStatusData (jTradeData);
				cTerritoryData.AddTradeStatusData (cTradeStatusData);				
			}
		}
		//==================================================================================================
		// 인접 점수 정보 - 인접 소유권만 확인되는 곳에서만 사용. - Variable :: 0
		//==================================================================================================
		public static void ExtractNeighborPreferDataList(Dictionary <string, object> dataDict)
		{			
			// Updates the prefer points of neighbors already loaded, in place, without clearing
			// first, then invokes the neighbor callback.
			TerritoryData cTerritoryData									= GetCurrTerritoryData();
			
			List<object> jNeighberList										= JsonUtil.GetListValue (dataDict, "NeighborPreferList");	
			
			foreach(Dictionary <string, object> jNeighberData in jNeighberList)
			{				
				long pTerritoryID											= JsonUtil.GetLongValue (jNeighberData, "TerritoryID");	
				int pPreferPoint											= JsonUtil.GetIntValue (jNeighberData, "PreferPoint");
				cTerritoryData.UpdateNeighborKLandPreferData(pTerritoryID, pPreferPoint);
			}
			

			if(cTerritoryData.NeighborDataUpdatedCallBack != null)
			{	cTerritoryData.NeighborDataUpdatedCallBack();	}			
		}
		//==================================================================================================
		// 인접 교역 정보 - 재료심 : 상인 / 교역 : 보급품 - Variable :: 7
		//==================================================================================================
		public static void ExtractNeighborTradeDataList(Dictionary <string, object> dataDict)
		{
			// Replaces only the trade data and invokes the trade callback; the neighbor lands stay
			// as they are.
			TerritoryData cTerritoryData									= GetCurrTerritoryData();

			cTerritoryData.ClearNeighborTradeData();
			TerritoryDataSerializer.JsonDeserializeTradeData(dataDict, cTerritoryData);
			if(cTerritoryData.NeighborTradeDataUpdatedCallBack != null)
			{	cTerritoryData.NeighborTradeDataUpdatedCallBack();	}
		}
		//==================================================================================================
		// 인접 세금 정보 - Variable :: 7
		//==================================================================================================
		public static void ExtractNeighborTaxDataList(Dictionary <string, object> dataDict)
		{			
			// Replaces the neighbor tax lands and invokes the tax callback.
			TerritoryData cTerritoryData									= GetCurrTerritoryData();
			cTerritoryData.ClearNeighborTaxKLandData();
			
			List<object> jNeighberList										= JsonUtil.GetListValue (dataDict, "TradeTaxList");	
			
			KingdomData.NeighborTaxLandData cNeighborTaxLandData			= null;
			foreach (Dictionary <string, object> jNeighberData in jNeighberList)
			{				
				cNeighborTaxLandData										= KingdomDataSerializer.DoJsonDeserializeNeighborTaxKingdomLandData(jNeighberData);
				cTerritoryData.AddNeighborTaxKLandData(cNeighborTaxLandData);
			}

			if(cTerritoryData.NeighborTaxDataUpdatedCallBack != null)
			{	cTerritoryData.NeighborTaxDataUpdatedCallBack();	}			
		}
        //==================================================================================================
		// 아이템 사용 정보
        //==================================================================================================
		public static void ExtractItemUsingDataListOnly(Dictionary<string, object> dataDict)
		{
			// Replaces only the item-using data. The hidden item data is left as it is.
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			
			cTerritoryData.ClearItemUsingData();
			TerritoryDataSerializer.JsonDeserializeItemUsingData(dataDict, cTerritoryData);
			
			if (cTerritoryData.ItemUsingDataUpdatedCallBack != null)
			{	cTerritoryData.ItemUsingDataUpdatedCallBack();	}
		}
		/// <summary>
		/// Replaces both the item-using data and the hidden item data from the same dictionary, but
		/// invokes only the item-using callback.
		/// </summary>
		public static void ExtractItemUsingDataList(Dictionary<string, object> dataDict)
		{
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			
			cTerritoryData.ClearItemUsingData();
			cTerritoryData.ClearHideItem();
			TerritoryDataSerializer.JsonDeserializeItemUsingData(dataDict, cTerritoryData);
			TerritoryDataSerializer.JsonDeserializeItemHideData(dataDict, cTerritoryData);
			
			if (cTerritoryData.ItemUsingDataUpdatedCallBack != null)
			{	cTerritoryData.ItemUsingDataUpdatedCallBack();	}
		}

		//==================================================================================================
     	// 상인에게 판매한 총 금액
		//==================================================================================================
     	public static void ExtractTotalTradeGoldCountData(Dictionary<string, object> dataDict)
		{
			// Sets the trade gold total to the server's absolute value.
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			cTerritoryData.TotalTradeGoldCount										= JsonUtil.GetLongValue(dataDict, "TotalTradeGoldCount");
		}

        //==================================================================================================
		// 판매 Res 재산정
        //==================================================================================================
		public static void CalculatorTotalTradeGoldData(Dictionary<string, object> dataDict)
		{
			// Adds to the total instead of replacing it, rounding down first. For example, 12.9
			// adds 12.
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			double calResValue														= JsonUtil.GetDoubleValue(dataDict, "TradeGoldCount");
			cTerritoryData.TotalTradeGoldCount										+= (long)Math.Floor(calResValue);
		}

        //==================================================================================================
		// 영지 전체 병력 관련 정보
        //==================================================================================================
		public static void ExtractTerritoryTotaArmUnitList(Dictionary<string, object> dataDict)
		{
			// Deserializes the totals without clearing first, then invokes the unit count
			// callback.
			TerritoryData cTerritoryData											= GetCurrTerritoryData();
			TerritoryDataSerializer.JsonDeserializeTotalArmUnitData(dataDict, cTerritoryData);
			
			if (cTerritoryData.ArmUnitCountUpdatedCallBack != null)
			{	cTerritoryData.ArmUnitCountUpdatedCallBack();	}
		}

		//==================================================================================================
		// 보유 장비 정보
		//==================================================================================================
		public static void ExtractHeroGainedItemDataList(Dictionary<string, object> dataDict)
		{			
			// Replaces only the gained items; the storage items are left as they are.
			TerritoryData cTerritoryData									= GetCurrTerritoryData();
			cTerritoryData.ClearItemGainedData();
			
			TerritoryDataSerializer.JsonDeserializeGainedItemData(dataDict, cTerritoryData);
		}
		//==================================================================================================
		// 보관 장비 정보
		//==================================================================================================
		public static void ExtractHeroItemDataList(Dictionary<string, object> dataDict)
		{				
			// Replaces both the gained and the storage items from one dictionary. No callback is
			// invoked.
			TerritoryData cTerritoryData									    = GetCurrTerritoryData();
			cTerritoryData.ClearItemGainedData();
			cTerritoryData.ClearItemStorageData();
			
			TerritoryDataSerializer.JsonDeserializeGainedItemData(dataDict, cTerritoryData);
			TerritoryDataSerializer.JsonDeserializeStorageItemData(dataDict, cTerritoryData);
		}
		//==================================================================================================
		// 보관 장비 정보
		//==================================================================================================
		public static void ExtractTerritoryStorageDataList(Dictionary<string, object> dataDict)
		{				
			// Replaces only the storage items.
			TerritoryData cTerritoryData									    = GetCurrTerritoryData();
			
			cTerritoryData.ClearItemStorageData();
			TerritoryDataSerializer.JsonDeserializeStorageItemData(dataDict, cTerritoryData);
		}

		//==================================================================================================
		// 장비 사용 정보
		//==================================================================================================
		public static void ExtractUpdateHeroItemDataList(TerritoryHeroData heroData, Dictionary<string, object> dataDict)
		{			
			// A null hero makes this do nothing; otherwise the items are written onto that hero.
			if (heroData == null) return;
			
			TerritoryDataSerializer.JsonDeserializeTerritoryHeroItemData(dataDict, heroData);
		}
		//==================================================================================================
		// 보관 장비 정보
		//==================================================================================================
		public static void ExtractUpdateHeroInvenItemDataList(TerritoryHeroData heroData, Dictionary<string, object> dataDict)
		{		
			// A null hero makes this do nothing, as in the equipped item variant.
			if (heroData == null) return;
			
			TerritoryDataSerializer.JsonDeserializeTerritoryHeroInvenItemData(dataDict, heroData);
		}
        //==================================================================================================
		// 영웅 고용
        //==================================================================================================
		public static void HireTerritoryHero(int heroID, Dictionary<string, object> dataDict)
		{
			// Builds a TerritoryHeroData from the hire fields and stats in the dictionary, adds
			// its skills, puts it in the current territory, and invokes the hero count callback.
			TerritoryData cTerritoryData												= GetCurrTerritoryData();
			HeroUnitData heroUnitData													= DM.Inst.GetHeroUnitData(heroID);
			
			long ownerID																= cTerritoryData.UserInfoData.UserID;
			long hiredtHeroID															= JsonUtil.GetLongValue(dataDict, "HiredID");
			long territoryID															= JsonUtil.GetLongValue(dataDict, "TerritoryID");
			GLEnum.HeroSectionType sectionType											= (GLEnum.HeroSectionType)JsonUtil.GetIntValue(dataDict, "HiredSection");
			
			DateTime heroHireTime														= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "HiredTime"));
			// Both lock flags are true for any value above 0.
			bool expLockFlag															= (JsonUtil.GetIntValue(dataDict, "ExpLockFlag") > 0);
			bool deleteLockFlag															= (JsonUtil.GetIntValue(dataDict, "DeleteLockFlag") > 0);
			TerritoryHeroData heroData													= new TerritoryHeroData(hiredtHeroID, ownerID, heroUnitData, territoryID, sectionType, heroHireTime, expLockFlag, deleteLockFlag);
			
			heroData.Level															= JsonUtil.GetIntValue(dataDict, "Level");
			heroData.StrengthPlus													= JsonUtil.GetIntValue(dataDict, "StrengthPlus");
			heroData.IntelligencePlus												= JsonUtil.GetIntValue(dataDict, "IntelligencePlus");
			heroData.DexterityPlus													= JsonUtil.GetIntValue(dataDict, "DexterityPlus");
			heroData.ConditionPlus													= JsonUtil.GetIntValue(dataDict, "ConditionPlus");
			heroData.CharmPlus														= JsonUtil.GetIntValue(dataDict, "CharmPlus");
			heroData.LuckPlus														= JsonUtil.GetIntValue(dataDict, "LuckPlus");
			heroData.ExpPoint														= JsonUtil.GetLongValue(dataDict, "ExpPoint");
			heroData.HitPoint														= JsonUtil.GetIntValue(dataDict, "HitPoint");

			List<object> jSkillList													= JsonUtil.GetListValue(dataDict, "SkillList");
			
			TerritoryHeroData.LearnedSkillData skillData	  						= null;
			foreach (Dictionary<string, object> jSkillData in jSkillList)
			{	//Normal , Skill
				skillData															= new TerritoryHeroData.LearnedSkillData();
				skillData.LearnedSkillID											= JsonUtil.GetLongValue(jSkillData, "HeroSkillID");
				skillData.SkillID													= JsonUtil.GetIntValue(jSkillData, "SkillID");
				skillData.SlotID													= JsonUtil.GetIntValue(jSkillData, "SlotID");
				skillData.HeroLevel													= JsonUtil.GetIntValue(jSkillData, "HeroLevel");
				skillData.LearnedTime												= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(jSkillData, "SkillStartTime"));

				// Slots 0 to 3 hold learned skills; slot 4 and above go in as properties. For
				// example, SlotID 3 is a skill and SlotID 4 is a property.
				if (skillData.SlotID < 4)	heroData.AddLearnedSkillData(skillData);
				else						heroData.AddLearnedPropertyData(skillData);
			}
			
			// The hero is added only after its skills are filled in, so it is complete when the
			// callback fires.
			cTerritoryData.AddHeroData(heroData);

			if (cTerritoryData.HeroCountUpdatedCallBack != null)
			{	cTerritoryData.HeroCountUpdatedCallBack();		}
		}
		//==================================================================================================
		public static void HireLordHero(long hiredID, Dictionary<string, object> dataDict)
		{
			// Both values come from the dictionary. The hiredID argument is not read.
			TerritoryData cTerritoryData												= GetCurrTerritoryData();
			
			cTerritoryData.LordHeroUpdateTime											= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "LordHeroUpdateTime"));
			cTerritoryData.LordHeroHiredID												= JsonUtil.GetLongValue(dataDict, "LordHeroHiredID");
		}

		//==================================================================================================
		// 임시 관청 정보
		//==================================================================================================
		public static void ExtractTempleHeroUpdateCount(Dictionary<string, object> dataDict)
		{
			// Stores the temple hero update count as the free update count.
			TerritoryData cTerritoryData												= GetCurrTerritoryData();
			
			cTerritoryData.TempleFreeUpdateCount										= JsonUtil.GetIntValue(dataDict, "TempleHeroUpdateCount");
		}
		//==================================================================================================
		// 영지 공용 정보
        //==================================================================================================
		public static void ExtractRestrictStartTimeData(Dictionary<string, object> dataDict)
		{	ExtractRestrictStartTimeData(GetCurrTerritoryData(), dataDict);
		}
		/// <summary>
		/// Sets the restrict start time on the territory and copies it to the user's land entry for
		/// that territory, when one exists.
		/// </summary>
		public static void ExtractRestrictStartTimeData(TerritoryData territoryData, Dictionary<string, object> dataDict)
		{
			DateTime restrictStartTime												= GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, "RestrictStartTime"));
			territoryData.RestrictStartTime											= restrictStartTime;
			KingdomData.LandData userLandData										= DM.Inst.UserInfoData.GetUserTerrKLandData(territoryData.TerritoryID);
			if (userLandData != null)
			{	userLandData.RestrictStartTime										= restrictStartTime;		}
		}

		/// <summary>
		/// Only invokes the current territory's building status callback, if one is set.
		/// </summary>
		public static void TerritoryBuildingStatusChanged()
		{
			TerritoryData cTerritoryData												= GetCurrTerritoryData();
			if (cTerritoryData.TerritoryBuildingStatusChangedCallBack != null)
			{	cTerritoryData.TerritoryBuildingStatusChangedCallBack();	}
		}
	}
    //==========================================================================
	// FileManager
    //==========================================================================
	private class FileManager
	{
		/// <summary>
		/// Placeholders: {0} takes the language name, game ID, kingdom ID or territory ID, so each
		/// value gets its own file.
		/// </summary>
		private const string LANGUAGE_FILENAME							= "Language_{0}.xml";
		private const string USERINFODATA_FILENAME						= "UserInfoData_{0}.bytes";
		private const string KINGDOMINFODATA_FILENAME					= "KingdomInfoData_{0}.bytes";
		private const string TERRITORYDATA_FILENAME						= "TerritoryData_{0}.bytes";
		private const string BUILDINGDATA_FILENAME						= "BuildingCodeData.bytes";
		private const string HERODATA_FILENAME							= "HeroCodeData.bytes";
		private const string ARMUNITDATA_FILENAME						= "ArmUnitCodeData.bytes";
		private const string TECHDATA_FILENAME							= "TechCodeData.bytes";
		private const string VISUALNOVEL_FILENAME						= "VisualNovelCodeData.bytes";
		private const string QUEST_FILENAME								= "QuestCodeData.bytes";
		private const string SHOPITEM_FILENAME							= "ShopItemCodeData.bytes";
		private const string BUNDLEINFO_FILENAME						= "BundleInfoCodeData.bytes";
		private const string MANAGEINFO_FILENAME						= "ManageInfoCodeData.bytes";
		private const string VIPINFO_FILENAME							= "VIPInfoCodeData.bytes";
		private const string GUILD_FILENAME								= "GuildCodeData.bytes";
		private const string FORMAT_FILENAME							= "FormatCodeData.bytes";
		private const string EVENT_FILENAME								= "EventCodeData.bytes";

		/// <summary>
		/// All folders sit under persistentDataPath and end with a slash, because file names are
		/// joined to them by plain string concatenation.
		/// </summary>
		private static readonly string GAMEDATA_DIR						= Application.persistentDataPath + "/";
		private static readonly string BUNDLE_DIR						= Application.persistentDataPath + "/bundle/";
		private static readonly string IMAGES_DIR						= Application.persistentDataPath + "/images/";

		public static void SaveLanguageData(SystemLanguage lang, string xmlData)
		{	string fileName												= string.Format(LANGUAGE_FILENAME, lang.ToString());
			SaveXMLData(GAMEDATA_DIR, fileName, xmlData);
		}
		public static string ReadLanguageData(SystemLanguage lang)
		{	string fileName												= string.Format(LANGUAGE_FILENAME, lang.ToString());
			return ReadXMLData(GAMEDATA_DIR, fileName);
		}
		public static void DeleteLanguageData(SystemLanguage lang)
		{	string fileName												= string.Format(LANGUAGE_FILENAME, lang.ToString());
			DeleteFile(GAMEDATA_DIR, fileName);
		}
		public static void SaveUserInfoData(string gameID, byte[] gameData)
		{	string fileName												= string.Format(USERINFODATA_FILENAME, gameID);
			SaveFileData(GAMEDATA_DIR, fileName, gameData);
		}
		public static byte[] ReadUserInfoData(string gameID)
		{	string fileName												= string.Format(USERINFODATA_FILENAME, gameID);
			return ReadFileData(GAMEDATA_DIR, fileName);
		}
		public static void DeleteUserInfoData(string gameID)
		{	string fileName												= string.Format(USERINFODATA_FILENAME, gameID);
			DeleteFile(GAMEDATA_DIR, fileName);
		}
		public static void SaveKingdomInfoData(long kingdomID, byte[] gameData)
		{	string fileName												= string.Format(KINGDOMINFODATA_FILENAME, kingdomID);
			SaveFileData(GAMEDATA_DIR, fileName, gameData);
		}
		public static byte[] ReadKingdomInfoData(long kingdomID)
		{	string fileName												= string.Format(KINGDOMINFODATA_FILENAME, kingdomID);
			return ReadFileData(GAMEDATA_DIR, fileName);
		}
		public static void DeleteKingdomInfoData(long kingdomID)
		{	string fileName												= string.Format(KINGDOMINFODATA_FILENAME, kingdomID);
			DeleteFile(GAMEDATA_DIR, fileName);
		}
		/// <summary>
		/// DM has no wrapper for these territory file methods.
		/// </summary>
		public static void SaveTerritoryData(long territoryID, byte[] gameData)
		{	string fileName												= string.Format(TERRITORYDATA_FILENAME, territoryID);
			SaveFileData(GAMEDATA_DIR, fileName, gameData);
		}
		public static byte[] ReadTerritoryData(long territoryID)
		{	string fileName												= string.Format(TERRITORYDATA_FILENAME, territoryID);
			return ReadFileData(GAMEDATA_DIR, fileName);
		}
		public static void DeleteTerritoryData(long territoryID)
		{	string fileName												= string.Format(TERRITORYDATA_FILENAME, territoryID);
			DeleteFile(GAMEDATA_DIR, fileName);
		}
		public static void SaveBuildingCodeData(byte[] codeData)		{	SaveFileData(GAMEDATA_DIR, BUILDINGDATA_FILENAME, codeData);		}
		public static byte[] ReadBuildingCodeData()						{	return ReadFileData(GAMEDATA_DIR, BUILDINGDATA_FILENAME);			}
		public static void SaveHeroCodeData(byte[] codeData)			{	SaveFileData(GAMEDATA_DIR, HERODATA_FILENAME, codeData);			}
		public static byte[] ReadHeroCodeData()							{	return ReadFileData(GAMEDATA_DIR, HERODATA_FILENAME);				}
		public static void SaveArmUnitCodeData(byte[] codeData)			{	SaveFileData(GAMEDATA_DIR, ARMUNITDATA_FILENAME, codeData);			}
		public static byte[] ReadArmUnitCodeData()						{	return ReadFileData(GAMEDATA_DIR, ARMUNITDATA_FILENAME);			}
		public static void SaveTechCodeData(byte[] codeData)			{	SaveFileData(GAMEDATA_DIR, TECHDATA_FILENAME, codeData);			}
		public static byte[] ReadTechCodeData()							{	return ReadFileData(GAMEDATA_DIR, TECHDATA_FILENAME);				}
		public static void SaveVisualNovelCodeData(byte[] codeData)		{	SaveFileData(GAMEDATA_DIR, VISUALNOVEL_FILENAME, codeData);			}
		public static byte[] ReadVisualNovelCodeData()					{	return ReadFileData(GAMEDATA_DIR, VISUALNOVEL_FILENAME);			}
		public static void SaveQuestCodeData(byte[] codeData)			{	SaveFileData(GAMEDATA_DIR, QUEST_FILENAME, codeData);				}
		public static byte[] ReadQuestCodeData()						{	return ReadFileData(GAMEDATA_DIR, QUEST_FILENAME);					}
		public static void SaveShopItemCodeData(byte[] codeData)		{	SaveFileData(GAMEDATA_DIR, SHOPITEM_FILENAME, codeData);			}
		public static byte[] ReadShopItemCodeData()						{	return ReadFileData(GAMEDATA_DIR, SHOPITEM_FILENAME);				}
		public static void SaveBundleInfoCodeData(byte[] codeData)		{	SaveFileData(GAMEDATA_DIR, BUNDLEINFO_FILENAME, codeData);			}
		public static byte[] ReadBundleInfoCodeData()					{	return ReadFileData(GAMEDATA_DIR, BUNDLEINFO_FILENAME);				}
		public static void SaveManageInfoCodeData(byte[] codeData)		{	SaveFileData(GAMEDATA_DIR, MANAGEINFO_FILENAME, codeData);			}
		public static byte[] ReadManageInfoCodeData()					{	return ReadFileData(GAMEDATA_DIR, MANAGEINFO_FILENAME);				}
		public static void SaveVIPInfoCodeData(byte[] codeData)			{	SaveFileData(GAMEDATA_DIR, VIPINFO_FILENAME, codeData);				}
		public static byte[] ReadVIPInfoCodeData()						{	return ReadFileData(GAMEDATA_DIR, VIPINFO_FILENAME);				}
		public static void SaveGuildCodeData(byte[] codeData)			{	SaveFileData(GAMEDATA_DIR, GUILD_FILENAME, codeData);				}
		public static byte[] ReadGuildCodeData()						{	return ReadFileData(GAMEDATA_DIR, GUILD_FILENAME);					}
		public static void SaveFormatCodeData(byte[] codeData)			{	SaveFileData(GAMEDATA_DIR, FORMAT_FILENAME, codeData);				}
		public static byte[] ReadFormatCodeData()						{	return ReadFileData(GAMEDATA_DIR, FORMAT_FILENAME);					}
		public static void SaveEventCodeData(byte[] codeData)			{	SaveFileData(GAMEDATA_DIR, EVENT_FILENAME, codeData);				}
		public static byte[] ReadEventCodeData()						{	return ReadFileData(GAMEDATA_DIR, EVENT_FILENAME);					}
		public static bool HasBundleFile(string bundleFileName)
		{	return FileExist(BUNDLE_DIR, bundleFileName);
		}
		public static void SaveBundleFile(string bundleFileName, byte[] bundleData)
		{	SaveFileData(BUNDLE_DIR, bundleFileName, bundleData);
		}
		public static byte[] ReadBundleFile(string bundleFileName)
		{	return ReadFileData(BUNDLE_DIR, bundleFileName);
		}
		public static void SaveImageFile(string imageFileName, byte[] imageFileData)
		{	SaveFileData(IMAGES_DIR, imageFileName, imageFileData);
		}
		public static byte[] ReadImageFile(string imageFileName)
		{	return ReadFileData(IMAGES_DIR, imageFileName);
		}
		//----------------------------------------------------------------------
		private static void SaveFileData(string path, string name, byte[] data)
		{
			// FileInfo reports false for a directory path, so CreateDirectory runs on every save.
			// It does nothing when the folder already exists and creates missing parent folders
			// otherwise.
			FileInfo fi													= new FileInfo(path);
			if (!fi.Exists)
			{	Directory.CreateDirectory(path);	}

			string filePath												= path + name;
			// FileMode.Create truncates an existing file, so every save replaces the file
			// entirely.
			FileStream fs												= new FileStream(filePath, FileMode.Create, FileAccess.Write);
			// The finally block closes the stream even when Write or Flush throws, but the
			// exception still reaches the caller.
			try
			{	fs.Write(data, 0, data.Length);
				fs.Flush();
			}
			finally
			{	fs.Close();	}
			GL.Inst.DebugLog(string.Format("FileManager::SaveFileData({0}): [{1}] bytes.", filePath, data.Length));
		}
		/// <summary>
		/// Returns null when the file does not exist, and logs the size or "null".
		/// </summary>
		private static byte[] ReadFileData(string path, string name)
		{
			byte[] bytes												= null;
			string filePath												= path + name;
			FileInfo fi													= new FileInfo(filePath);
			if (fi.Exists)
			{	FileStream fs											= new FileStream(filePath, FileMode.Open, FileAccess.Read);
				// Reads the whole file into a buffer of the stream's length with one Read call.
				bytes													= new byte[fs.Length];
				fs.Read(bytes, 0, bytes.Length);
				fs.Close();
			}
			GL.Inst.DebugLog(string.Format("FileManager::ReadFileData({0}): [{1}] bytes.", filePath, (bytes == null ? "null" : bytes.Length.ToString())));
			return bytes;
		}
		/// <summary>
		/// Parses the text before saving, with XmlResolver null so no external resources are
		/// fetched. Parse or save errors are logged and swallowed, and a parse error writes
		/// nothing.
		/// </summary>
		private static void SaveXMLData(string path, string name, string xmlString)
		{
			XmlDocument xmlDoc											= new XmlDocument();
			xmlDoc.XmlResolver											= null;
			try
			{	xmlDoc.LoadXml(xmlString);
				xmlDoc.Save(path + name);
			}
			catch (Exception e)
			{	GL.Inst.DebugLogWarning("FileManager::SaveXMLData Error!!! : " + e);
			}
		}
		/// <summary>
		/// Returns the document's OuterXml after a fresh parse, not the raw file text. A missing
		/// file or a parse error gives an empty string.
		/// </summary>
		private static string ReadXMLData(string path, string name)
		{
			string filePath												= path + name;
			FileInfo fi													= new FileInfo(filePath);
			if (fi.Exists)
			{
				try
				{	XmlDocument xmlDoc									= new XmlDocument();
					xmlDoc.XmlResolver									= null;
					xmlDoc.Load(filePath);
					return xmlDoc.OuterXml;
				}
				catch (Exception e)
				{	GL.Inst.DebugLogWarning("FileManager::ReadXMLData Error!!! : " + e);
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// Deleting a file that does not exist does nothing.
		/// </summary>
		private static void DeleteFile(string path, string name)
		{
			FileInfo fi													= new FileInfo(path + name);
			if (fi.Exists)
			{	fi.Delete();
			}
		}
		/// <summary>
		/// Reports whether the file exists; it reports false when the path names a directory.
		/// </summary>
		private static bool FileExist(string path, string name)
		{
			FileInfo fi													= new FileInfo(path + name);
			return fi.Exists;
		}
	}
}

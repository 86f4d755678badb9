/*
 * Keeps a territory's state current over time. Resource counts accrue from timed snapshots up to
 * their storage. Buff values are summed from buildings, techs, heroes, items and VIP. Timed
 * builds, drills, research, healing, trades, items in use and shrine explorations are settled. The
 * Update steps read the server time through GL.Inst.TimeMgr, change levels, counts or
 * dictionaries, and then fire the matching callback properties so listeners can refresh. The build
 * and research checks share GetTechnologyLevel and GetLandData with the buff sums, so a level
 * raised by a step is seen at once everywhere. Research completion relies on TechResearchData
 * remembering the level it first saw running, so a level raised both by a reply and by the timer
 * is counted once.
 */
using System;
using System.Collections.Generic;

// Second part of TerritoryData: resource accrual, buff sums, timer steps, the data lists and the
// nested data classes.
public partial class TerritoryData
{
    #region Properties
    public int HiringHeroLineCount                      { get { return m_HiringHeroLineCount; } set { m_HiringHeroLineCount = value; } }
    public long TotalTradeGoldCount                     { get { return m_TotalTradeGoldCount; } set { m_TotalTradeGoldCount = value; } }
    public DateTime RestrictStartTime                   { get { return m_RestrictStartTime; } set { m_RestrictStartTime = value; } }
    public DateTime DoubleEventFlagResetStartTime       { get { return m_DoubleEventFlagResetStartTime; } set { m_DoubleEventFlagResetStartTime = value; } }
    public DateTime LordHeroUpdateTime                  { get { return m_LordHeroUpdateTime; } set { m_LordHeroUpdateTime = value; } }
    public DateTime TempleHeroUpdateTime                { get { return m_TempleHeroUpdateTime; } set { m_TempleHeroUpdateTime = value; } }
    public TerritoryData.PromotionData ShrinePromotionData { get { return m_PromotionData; } }

    public long LordHeroHiredID
    {
        get { return m_LordHeroHiredID; }
        set
        {
            // Every set fires LordHeroUpdatedCallBack, even when the id does not change;
            // GetLordHero and IsLordHero both read this id.
            m_LordHeroHiredID = value;
            if (m_LordHeroUpdatedCallBack != null) m_LordHeroUpdatedCallBack();
        }
    }

    // Seconds until a new lord may be appointed; LordHeroUpdateTime is the time it becomes allowed.
    public long LordHeroRemainingSeconds
    {
        // Ceiling rounds a partial second up, so 10.2 seconds left shows 11, and Max turns a time
        // already passed into 0 instead of a negative count.
        get { return (long)Math.Max(Math.Ceiling((m_LordHeroUpdateTime - GL.Inst.TimeMgr.ServerTime).TotalSeconds), 0d); }
    }

    public List<HeroUnitData> TempleHeroList
    {
        get { return m_TempleHeroList; }
        set
        {
            // A new list is due for its next refresh at TempleHeroUpdateTime again.
            m_TempleHeroList = value;
            // Clearing the flag lets UpdateTempleState fire TempleHeroUpdatedCallBack again once
            // TempleHeroUpdateTime is reached; SetTempleHeroData edits the list in place and
            // leaves the flag as it is.
            m_IsTempleHeroNew = false;
        }
    }
    #endregion

    #region CallBack Properties
    public Action BuildingCompleteCallBack                          { get { return m_BuildingCompleteCallBack; } set { m_BuildingCompleteCallBack = value; } }
    public Action<LandData> BuildingCompleteCallBackWithParam       { get { return m_BuildingCompleteCallBackWithParam; } set { m_BuildingCompleteCallBackWithParam = value; } }
    public Action ResearchCompleteCallBack                          { get { return m_ResearchCompleteCallBack; } set { m_ResearchCompleteCallBack = value; } }
    public Action<TechnologyData> ResearchCompleteCallBackWithParam { get { return m_ResearchCompleteCallBackWithParam; } set { m_ResearchCompleteCallBackWithParam = value; } }
    public Action HeroCountUpdatedCallBack                          { get { return m_HeroCountUpdatedCallBack; } set { m_HeroCountUpdatedCallBack = value; } }
    public Action ArmUnitCountUpdatedCallBack                       { get { return m_ArmUnitCountUpdatedCallBack; } set { m_ArmUnitCountUpdatedCallBack = value; } }
    public Action<long> HeroStatResetCallBack                       { get { return m_HeroStatResetCallBack; } set { m_HeroStatResetCallBack = value; } }
    public Action HeroHealingDataUpdatedCallBack                    { get { return m_HeroHealingDataUpdatedCallBack; } set { m_HeroHealingDataUpdatedCallBack = value; } }
    public Action HeroDataUpdatedCallBack                           { get { return m_HeroDataUpdatedCallBack; } set { m_HeroDataUpdatedCallBack = value; } }
    public Action DispatchDataUpdatedCallBack                       { get { return m_DispatchDataUpdatedCallBack; } set { m_DispatchDataUpdatedCallBack = value; } }
    public Action LordHeroUpdatedCallBack                           { get { return m_LordHeroUpdatedCallBack; } set { m_LordHeroUpdatedCallBack = value; } }
    public Action TempleHeroUpdatedCallBack                         { get { return m_TempleHeroUpdatedCallBack; } set { m_TempleHeroUpdatedCallBack = value; } }
    public Action NeighborDataUpdatedCallBack                       { get { return m_NeighborDataUpdatedCallBack; } set { m_NeighborDataUpdatedCallBack = value; } }
    public Action NeighborTradeDataUpdatedCallBack                  { get { return m_NeighborTradeDataUpdatedCallBack; } set { m_NeighborTradeDataUpdatedCallBack = value; } }
    public Action NeighborTaxDataUpdatedCallBack                    { get { return m_NeighborTaxDataUpdatedCallBack; } set { m_NeighborTaxDataUpdatedCallBack = value; } }
    public Action ItemUsingDataUpdatedCallBack                      { get { return m_ItemUsingDataUpdatedCallBack; } set { m_ItemUsingDataUpdatedCallBack = value; } }
    public Action ResCountUpdatedCallBack                           { get { return m_ResCountUpdatedCallBack; } set { m_ResCountUpdatedCallBack = value; } }
    public Action GoodsCountUpdatedCallBack                         { get { return m_GoodsCountUpdatedCallBack; } set { m_GoodsCountUpdatedCallBack = value; } }
    public Action TerritoryBuildingStatusChangedCallBack            { get { return m_TerritoryBuildingStatusChangedCallBack; } set { m_TerritoryBuildingStatusChangedCallBack = value; } }
    public Action HeroItemDataUpdatedCallBack                       { get { return m_HeroItemDataUpdatedCallBack; } set { m_HeroItemDataUpdatedCallBack = value; } }
    public Action BuyItemDataCallBack                               { get { return m_BuyItemDataCallBack; } set { m_BuyItemDataCallBack = value; } }

    /// <summary>
    /// Lets other code raise BuyItemDataCallBack without checking it for null first.
    /// </summary>
    public void CallBuyItemDataCallBack()
    {
        if (m_BuyItemDataCallBack != null) m_BuyItemDataCallBack();
    }
    #endregion

    #region Resource
    /// <summary>
    /// Each setter stores a snapshot together with the time it was taken; the Get...CalcCount
    /// methods measure accrual from that time, so count and time must always be set together.
    /// </summary>
    public void SetGoldCount(double count, DateTime time)       { m_GoldCount = count; m_GoldCountUpdatedTime = time; }
    public void SetFoodCount(double count, DateTime time)       { m_FoodCount = count; m_FoodCountUpdatedTime = time; }
    public void SetWoodCount(double count, DateTime time)       { m_WoodCount = count; m_WoodCountUpdatedTime = time; }
    public void SetIronCount(double count, DateTime time)       { m_IronCount = count; m_IronCountUpdatedTime = time; }
    public void SetGoodsCount(double count, DateTime time)      { m_GoodsCount = count; m_GoodsCountUpdatedTime = time; }
    public void SetHeroDrillCount(double count, DateTime time)  { m_HeroDrillCount = count; m_HeroDrillCountUpdatedTime = time; }

    // What accrued from the snapshot time until the given time.
    public double GetGoldCalcCount(DateTime time)       { return CalcAccruedCount(m_GoldCount, m_GoldCountPerHour, (time - m_GoldCountUpdatedTime).TotalHours, m_ResStorageCount); }
    /// <summary>
    /// Gold, food, wood and iron accrue per hour against the shared m_ResStorageCount, while goods
    /// and hero drill accrue per day against their own storage. Each returns only the accrued part,
    /// not the snapshot plus it.
    /// </summary>
    public double GetFoodCalcCount(DateTime time)       { return CalcAccruedCount(m_FoodCount, m_FoodCountPerHour, (time - m_FoodCountUpdatedTime).TotalHours, m_ResStorageCount); }
    public double GetWoodCalcCount(DateTime time)       { return CalcAccruedCount(m_WoodCount, m_WoodCountPerHour, (time - m_WoodCountUpdatedTime).TotalHours, m_ResStorageCount); }
    public double GetIronCalcCount(DateTime time)       { return CalcAccruedCount(m_IronCount, m_IronCountPerHour, (time - m_IronCountUpdatedTime).TotalHours, m_ResStorageCount); }
    public double GetGoodsCalcCount(DateTime time)      { return CalcAccruedCount(m_GoodsCount, m_GoodsCountPerDay, (time - m_GoodsCountUpdatedTime).TotalDays, TradeGoodsStorageCount); }
    public double GetHeroDrillCalcCount(DateTime time)  { return CalcAccruedCount(m_HeroDrillCount, m_HeroDrillCountPerDay, (time - m_HeroDrillCountUpdatedTime).TotalDays, m_HeroDrillStorageCount); }

    // Rate times elapsed periods, limited so snapshot plus accrual does not pass the storage. A
    // snapshot already at or over the storage accrues nothing.
    private static double CalcAccruedCount(double count, double rate, double periods, double storage)
    {
        // No rate, or a time at or before the snapshot, adds nothing, so a negative span can never
        // pull a count down.
        if (rate <= 0d || periods <= 0d) return 0d;
        // Example: count 900, rate 100 per hour, 2 hours, storage 1000 gives Min(200, 100) = 100.
        // A count of 1200 with the same storage gives Min(200, -200), which Max lifts to 0.
        return Math.Max(Math.Min(rate * periods, storage - count), 0d);
    }
    #endregion

    #region Buff Effect
    // Building levels and researched techs, plus the given hero's skills.
    public double GetBuffEffectValue(GLEnum.BuffEffectType type, TerritoryHeroData heroData = null)
    {
        // The lord hero's items and the VIP level are read by separate methods and are not part of
        // this total.
        double value = 0d;
        foreach (LandData landData in m_LandDataDict.Values)
        {
            // Empty lands add nothing, and neither does a building level with no level data.
            if (landData.Building == null) continue;
            BuildingData.LevelData levelData = landData.Building.GetLevelData(landData.BuildingLevel);
            if (levelData != null) value += levelData.GetEffectData(type);
        }
        foreach (KeyValuePair<int, int> techLevel in m_TechLevelDict)
        {
            // Techs at level 0 are skipped. GetEffectValue multiplies the per-level value by the
            // level, so 0.02 at level 3 adds 0.06; with a building giving 0.1, the total is 0.16.
            if (techLevel.Value <= 0) continue;
            TechnologyData techData = DM.Inst.GetTechData(techLevel.Key);
            if (techData != null) value += techData.GetEffectValue(type, techLevel.Value);
        }
        // The hero's skills are added only when a hero is passed.
        if (heroData != null) value += heroData.GetSkillEffectValue(type);
        return value;
    }

    // Effects of the items the (lord) hero wears.
    public double GetLordItemBuffEffectValue(GLEnum.BuffEffectType type, TerritoryHeroData heroData)
    {
        return (heroData != null) ? heroData.GetItemEffectValue(type) : 0d;
    }

    // Effects of the VIP level that the owner's VIP point reaches.
    public double GetVIPBuffEffectValue(GLEnum.VIPBuffEffectType type)
    {
        // m_UserInfoData must be set before this is called; when no VIP data matches the point,
        // the effect is 0.
        VIPInfoData vipData = DM.Inst.GetVIPInfoDataByPoint(m_UserInfoData.VIPPoint);
        return (vipData != null) ? vipData.GetEffectValue(type) : 0d;
    }
    #endregion

    #region Item Using
    // Sum of ItemCount over the items in use of this type; checkTime leaves out those whose time is up.
    public double GetItemUsingCount(GLEnum.ShopItemType itemType, bool checkTime)
    {
        double count = 0d;
        foreach (ItemUsingData data in m_ItemUsingDataDict.Values)
        {
            // Entries with no shop data, or of another item type, are skipped.
            if (data.ShopItemData == null || data.ShopItemData.ItemType != itemType) continue;
            // With checkTime false, entries whose time is up still count until UpdateItemUsingData
            // removes them. Entries with DurationTime 0 never time out.
            if (checkTime && data.IsTimeOver) continue;
            count += data.ItemCount;
        }
        return count;
    }

    // Writes the value into the entry of this item type, adding a local one when there is none.
    public void SetItemUsingDataWithValue(GLEnum.ShopItemType itemType, double value)
    {
        // Only the first entry of the type is changed, and its start time and duration are kept.
        foreach (ItemUsingData data in m_ItemUsingDataDict.Values)
        {
            if (data.ShopItemData != null && data.ShopItemData.ItemType == itemType)
            {
                data.ItemCount = value;
                return;
            }
        }

        ShopItemData shopItemData = DM.Inst.GetShopItemData(itemType);
        // With no shop data for the type, nothing is added and the value is dropped.
        if (shopItemData == null) return;
        ItemUsingData newData = new ItemUsingData();
        // A negative id keeps the local entry apart from the server's ids.
        newData.ItemUsingID = -(long)itemType;
        newData.ShopItemData = shopItemData;
        newData.ItemCount = value;
        // A later call for the same type finds this entry in the loop above and updates it, so
        // there stays one local entry per type.
        m_ItemUsingDataDict[newData.ItemUsingID] = newData;
    }

    public void ClearItemUsingData()                    { m_ItemUsingDataDict.Clear(); }
    /// <summary>
    /// An entry with the same id is replaced, not duplicated.
    /// </summary>
    public void AddItemUsingData(ItemUsingData data)    { m_ItemUsingDataDict[data.ItemUsingID] = data; }

    // True when a hidden shop item is of this type.
    public bool IsHideItem(GLEnum.ShopItemType itemType)
    {
        // Ids with no shop data are passed over, and an empty set hides nothing.
        foreach (int shopItemID in m_ItemHideDataSet)
        {
            ShopItemData data = DM.Inst.GetShopItemData(shopItemID);
            if (data != null && data.ItemType == itemType) return true;
        }
        return false;
    }
    public void AddHideItem(int shopItemID)             { m_ItemHideDataSet.Add(shopItemID); }
    public void ClearHideItem()                         { m_ItemHideDataSet.Clear(); }
    public void RemoveUnprocItem(int shopItemID)        { m_ItemUnprocDataSet.Remove(shopItemID); }
    #endregion

    #region Land / Research / Drill
    // Land slots are fixed, so a slot's data is made on first use.
    public LandData GetLandData(GLEnum.TerritoryLandIndex landIndex)
    {
        // A slot missing from the dictionary is created and stored, so this overload never returns
        // null and each call for the same index returns the same object.
        LandData landData = null;
        if (m_LandDataDict.TryGetValue(landIndex, out landData) == false)
        {
            landData = new LandData(landIndex);
            // The new land is linked back to this territory before it is stored.
            landData.Territory = this;
            m_LandDataDict.Add(landIndex, landData);
        }
        return landData;
    }

    // The land holding this building, or null when it is not built.
    public LandData GetLandData(GLEnum.BuildingType buildingType)
    {
        // Unlike the index overload, this one creates nothing; it returns the first land found
        // holding the building.
        foreach (LandData landData in m_LandDataDict.Values)
        {
            if (landData.Building != null && landData.Building.BuildingType == buildingType) return landData;
        }
        return null;
    }

    public TechResearchData GetResearchData(int techType)
    {
        // Null when the tech has no research entry.
        TechResearchData data = null;
        m_ResearchDataDict.TryGetValue(techType, out data);
        return data;
    }

    public void AddResearchData(TechResearchData data)
    {
        // The entry takes the territory's current level, and a later entry for the same tech
        // replaces it. TechIndex comes from the TechData setter, which must run before this call.
        data.Level = GetTechnologyLevel(data.TechIndex);
        m_ResearchDataDict[data.TechIndex] = data;
    }

    public ArmUnitDrillData GetArmUnitDrillData(int unitType)
    {
        ArmUnitDrillData data = null;
        m_ArmUnitDrillDict.TryGetValue(unitType, out data);
        return data;
    }

    public void AddArmUnitDrillData(ArmUnitDrillData data)  { m_ArmUnitDrillDict[(int)data.ArmTypeValue] = data; }

    public int GetTechnologyLevel(int techType)
    {
        // A tech never stored reads as level 0.
        int level = 0;
        m_TechLevelDict.TryGetValue(techType, out level);
        return level;
    }

    public void SetTechnologyLevel(int techType, int level)
    {
        // The research entry's level is kept in step, so its description names the right next
        // level.
        m_TechLevelDict[techType] = level;
        TechResearchData data = GetResearchData(techType);
        if (data != null) data.Level = level;
    }

    // Every tech of the dictionary has reached its level.
    public bool CheckViewTechCondition(Dictionary<int, int> viewTechDict)
    {
        // An empty dictionary passes. Example: {7: 3} fails with tech 7 at level 2 and passes at
        // level 3.
        foreach (KeyValuePair<int, int> req in viewTechDict)
        {
            if (GetTechnologyLevel(req.Key) < req.Value) return false;
        }
        return true;
    }

    // Any tech of the dictionary has reached its level.
    public bool CheckHideTechCondition(Dictionary<int, int> hideTechDict)
    {
        // An empty dictionary hides nothing. This is the opposite of CheckViewTechCondition, which
        // passes on empty.
        foreach (KeyValuePair<int, int> req in hideTechDict)
        {
            if (GetTechnologyLevel(req.Key) >= req.Value) return true;
        }
        return false;
    }

    // True while a research line is free; showAlert tells the player when none is.
    public bool CheckTechResearchingLineCount(bool showAlert)
    {
        int count = 0;
        // ResearchStatus is the live status, so a research stored as Completed that still has time
        // left counts as running here.
        foreach (TechResearchData data in m_ResearchDataDict.Values)
        {
            if (data.ResearchStatus == GLEnum.BuildingStatus.Building) ++count;
        }
        // The item count is read without the time check and truncated to int. With 1 base line and
        // an item count of 1.9, there are 2 lines, so two running researches leave none free.
        bool result = count < m_TechResearchLineCount + (int)GetItemUsingCount(GLEnum.ShopItemType.TechResearchLineCount, false);
        if (result == false && showAlert)
        {
            GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.ExceedResearchLineTitle, GLEnum.MessageStringType.ExceedResearchLineMessage);
        }
        return result;
    }

    // isComplete: next level exists and its techs are met; isOk: that and the resources suffice.
    public void CheckCanResearchNextLevel(TechnologyData techData, out bool isOk, out bool isShowException, out bool isComplete)
    {
        // Example: a tech at level 5 with MaxLevel 5 asks for level 6, so isComplete and isOk are
        // false and isShowException is true.
        int level = GetTechnologyLevel(techData.TechType) + 1;
        isComplete = level <= techData.MaxLevel && CheckViewTechCondition(techData.ReqTechDict);
        isShowException = !isComplete;
        // The costs are those of the next level, compounded per level by TechnologyData.
        isOk = isComplete && GoldCount >= techData.GetReqGold(level) && FoodCount >= techData.GetReqFood(level)
            && WoodCount >= techData.GetReqWood(level) && IronCount >= techData.GetReqIron(level);
    }

    // The next level exists, the land is not building and the required buildings and techs are
    // met; checkResCount also asks for the resources.
    public bool CheckCanBuildNextLevel(BuildingData buildingData, bool checkResCount)
    {
        LandData landData = GetLandData(buildingData.BuildingType);
        // A building still under construction cannot be raised again.
        if (landData != null && landData.BuildingStatus == GLEnum.BuildingStatus.Building) return false;
        // An unbuilt building asks for level 1 and a built one for its level plus one, e.g. 5 for
        // a land at level 4. A level past the data gives null, and the check fails.
        BuildingData.LevelData levelData = buildingData.GetLevelData((landData == null) ? 1 : landData.BuildingLevel + 1);
        if (levelData == null) return false;
        foreach (KeyValuePair<GLEnum.BuildingType, int> req in levelData.ReqBuildingDict)
        {
            LandData reqLandData = GetLandData(req.Key);
            // A required building that is not built, or is lower than asked, fails the check.
            if (reqLandData == null || reqLandData.BuildingLevel < req.Value) return false;
        }
        if (CheckViewTechCondition(levelData.ReqTechDict) == false) return false;
        // With checkResCount false, only the level, building and tech rules are checked.
        return checkResCount == false || (GoldCount >= levelData.ReqGold && FoodCount >= levelData.ReqFood
            && WoodCount >= levelData.ReqWood && IronCount >= levelData.ReqIron);
    }
    #endregion

    #region ArmUnit
    /// <summary>
    /// Clearing replaces the whole object rather than emptying it.
    /// </summary>
    public void ClearArmCorpsData()                                 { m_ArmCorpsData = new ArmCorpsData(); }
    public void ClearArmUnitInjuredData()                           { m_ArmUnitInjuredData = new ArmCorpsData(); }
    public long GetArmUnitCount(int unitType)                       { return m_ArmCorpsData.GetArmUnitCount(unitType); }
    public void AddArmUnitCount(int unitType, long count)           { m_ArmCorpsData.AddArmUnitCount(unitType, count); }
    public void AddArmUnitInjuredCount(int unitType, long count)    { m_ArmUnitInjuredData.AddArmUnitCount(unitType, count); }
    /// <summary>
    /// Overwrites the total for the unit type rather than adding to it.
    /// </summary>
    public void UpdateTotalArmUnitDataCount(int unitType, long count) { m_TotalArmUnitDataDict[unitType] = count; }
    #endregion

    #region Hero
    public TerritoryHeroData GetLordHero()
    {
        TerritoryHeroData heroData = null;
        // Null when the lord id is not among the stored heroes.
        m_HeroDataDict.TryGetValue(m_LordHeroHiredID, out heroData);
        return heroData;
    }

    public bool IsLordHero(TerritoryHeroData heroData)              { return heroData != null && heroData.HiredID == m_LordHeroHiredID; }
    public void ClearHeroData()                                     { m_HeroDataDict.Clear(); }
    public void AddHeroData(TerritoryHeroData heroData)             { m_HeroDataDict[heroData.HiredID] = heroData; }
    /// <summary>
    /// Returns a new list, so changing it does not change the territory's heroes.
    /// </summary>
    public List<TerritoryHeroData> GetHeroDataList()                { return new List<TerritoryHeroData>(m_HeroDataDict.Values); }
    public void ClearDispatchData()                                 { m_DispatchDataDict.Clear(); m_DispatchingHiredIDDataDict.Clear(); }

    // Keyed by dispatch id; the dispatched hero's hire id maps to it.
    public void AddDispatchData(DispatchHeroData data)
    {
        m_DispatchDataDict[data.DispatchID] = data;
        // This second map finds a hero's dispatch from its hire id; a later dispatch of the same
        // hero overwrites that mapping.
        m_DispatchingHiredIDDataDict[data.HiredID] = data.DispatchID;
    }
    public void ClearHeroHealingData()                              { m_HealingDataDict.Clear(); }
    public void AddHeroHealingData(HeroHealingData data)            { m_HealingDataDict[data.HiredID] = data; }

    // Puts heroData where befHeroData was (or at the end); a null heroData only removes.
    public void SetTempleHeroData(HeroUnitData befHeroData, HeroUnitData heroData)
    {
        if (m_TempleHeroList == null) m_TempleHeroList = new List<HeroUnitData>();
        // IndexOf compares with Equals; when befHeroData is not found, the new hero is appended.
        // Example: [A, B, C] with B replaced by D gives [A, D, C]; with B and null it gives [A,
        // C].
        int index = m_TempleHeroList.IndexOf(befHeroData);
        if (index >= 0) m_TempleHeroList.RemoveAt(index);
        if (heroData != null) m_TempleHeroList.Insert((index >= 0) ? index : m_TempleHeroList.Count, heroData);

        // The callback fires on every call, even when nothing was found or added.
        if (m_TempleHeroChangedCallBack != null) m_TempleHeroChangedCallBack(befHeroData, heroData);
    }
    #endregion

    #region Neighbor / Trade / Item
    public void ClearNeighborKLandData()                                        { m_NeighborLandDataDict.Clear(); }
    public void AddNeighborKLandData(KingdomData.NeighborLandData data)         { m_NeighborLandDataDict[data.TerritoryID] = data; }
    public void ClearNeighborTradeData()                                        { m_NeighborTradeDataDict.Clear(); }
    public void AddNeighborTradeData(TradeData data)                            { m_NeighborTradeDataDict[data.TerritoryID] = data; }
    public void ClearNeighborTaxKLandData()                                     { m_NeighborTaxLandDataDict.Clear(); }
    public void AddNeighborTaxKLandData(KingdomData.NeighborTaxLandData data)   { m_NeighborTaxLandDataDict[data.TerritoryID] = data; }
    public void ClearTradePromoData()                                           { m_TradePromotionDataDict.Clear(); }
    public void AddTradePromoData(KingdomData.TradePromotionData data)          { m_TradePromotionDataDict[data.TerritoryID] = data; }
    public void ClearTradeStatusData()                                          { m_TradeStatusDataDict.Clear(); }
    public void AddTradeStatusData(KingdomData.TradeStatusData data)            { m_TradeStatusDataDict[data.TerritoryID] = data; }

    public void UpdateNeighborKLandPreferData(long territoryID, int preferPoint)
    {
        KingdomData.NeighborLandData data = null;
        // An unknown territory id is ignored.
        if (m_NeighborLandDataDict.TryGetValue(territoryID, out data)) data.PreferPoint = preferPoint;
    }

    public void ClearItemGainedData()                       { m_ItemGainedDataDict.Clear(); }
    public void AddItemGainedData(ItemGainedData data)      { m_ItemGainedDataDict[data.ItemGainedID] = data; }
    public void ClearItemStorageData()                      { m_ItemStorageDataDict.Clear(); }
    public void AddItemStorageData(ItemStorageData data)    { m_ItemStorageDataDict[data.ItemStorageID] = data; }
    public bool IsExistItemStorage()                        { return m_ItemStorageDataDict.Count > 0; }
    #endregion

    #region Update steps
    // A build whose time is up goes one level up and is completed.
    private void UpdateLandData()
    {
        // The loop runs over a copy of the values, so the callbacks below may change the land
        // dictionary without breaking the enumeration.
        foreach (LandData landData in new List<LandData>(m_LandDataDict.Values))
        {
            // Land status is the stored one, not the live one, so only lands marked Building are
            // settled, and only once their time is up.
            if (landData.BuildingStatus != GLEnum.BuildingStatus.Building || !IsTimeOver(landData.BuildStartTime, landData.BuildReqTime)) continue;
            // Raising the level before the event and the callbacks lets them see the new level.
            // Setting Completed keeps the land from being raised again on the next step.
            landData.BuildingLevel += 1;
            landData.BuildingStatus = GLEnum.BuildingStatus.Completed;

            landData.ProcessConstructionCompleteEvent();
            if (m_BuildingCompleteCallBack != null) m_BuildingCompleteCallBack();
            if (m_BuildingCompleteCallBackWithParam != null) m_BuildingCompleteCallBackWithParam(landData);
            if (m_TerritoryBuildingStatusChangedCallBack != null) m_TerritoryBuildingStatusChangedCallBack();
        }
    }

    // Trained troops join the territory once the drill time is up.
    private void UpdateArmUnitDrillData()
    {
        foreach (ArmUnitDrillData drillData in new List<ArmUnitDrillData>(m_ArmUnitDrillDict.Values))
        {
            // DrillStatus is live, so it reads Completed only once a drill stored as Completed has
            // run out of time. Drills with no troops are skipped.
            if (drillData.DrillCount <= 0L || drillData.DrillStatus != GLEnum.BuildingStatus.Completed) continue;
            // The troops are added before SetDrillDone, so the count comes from this drill.
            AddArmUnitCount((int)drillData.ArmTypeValue, drillData.DrillCount);
            drillData.SetDrillDone();
            if (m_ArmUnitCountUpdatedCallBack != null) m_ArmUnitCountUpdatedCallBack();
        }
    }

    // A research seen running whose time is up raises the tech level.
    private void UpdateResearchData()
    {
        foreach (TechResearchData researchData in new List<TechResearchData>(m_ResearchDataDict.Values))
        {
            // CheckResearchDone gives true at most once per run, and not when the level was
            // already raised, so each research adds at most one level here.
            if (researchData.CheckResearchDone() == false) continue;
            SetTechnologyLevel(researchData.TechIndex, GetTechnologyLevel(researchData.TechIndex) + 1);

            researchData.ProcessResearchCompleteEvent();
            if (m_ResearchCompleteCallBack != null) m_ResearchCompleteCallBack();
            if (m_ResearchCompleteCallBackWithParam != null) m_ResearchCompleteCallBackWithParam(researchData.TechData);
        }
    }

    private void UpdateHeroHealingData()
    {
        // The callback fires only when at least one entry was removed.
        if (RemoveTimeOverData(m_HealingDataDict, data => IsTimeOver(data.HealingStartTime, data.HealingReqTime)) && m_HeroHealingDataUpdatedCallBack != null)
            m_HeroHealingDataUpdatedCallBack();
    }

    // Once the update time has passed the temple list is due for a refresh; this fires once per list.
    private void UpdateTempleState()
    {
        // Nothing happens without a list, when the callback has already fired for this list, or
        // before the update time.
        if (m_TempleHeroList == null || m_IsTempleHeroNew || GL.Inst.TimeMgr.ServerTime < m_TempleHeroUpdateTime) return;
        m_IsTempleHeroNew = true;
        if (m_TempleHeroUpdatedCallBack != null) m_TempleHeroUpdatedCallBack();
    }

    private void UpdateNeighborTradeData()
    {
        if (RemoveTimeOverData(m_NeighborTradeDataDict, data => IsTimeOver(data.TradeStartTime, data.TradeReqTime)) && m_NeighborTradeDataUpdatedCallBack != null)
            m_NeighborTradeDataUpdatedCallBack();
    }

    private void UpdateItemUsingData()
    {
        if (RemoveTimeOverData(m_ItemUsingDataDict, data => data.IsTimeOver) && m_ItemUsingDataUpdatedCallBack != null)
            m_ItemUsingDataUpdatedCallBack();
    }

    private void UpdateHeroShrineExploreData()
    {
        // Explorations are removed by their own start and duration times, and the callback fires
        // only when one was removed.
        if (RemoveTimeOverData(m_HeroShrineExpDataDict, data => IsTimeOver(data.ExpStartTime, data.ExpDurationTime)) && m_ShrineExplorationDataUpdateCallBack != null)
            m_ShrineExplorationDataUpdateCallBack();
    }

    // Removes the entries whose time is up; true when any was removed.
    private static bool RemoveTimeOverData<T>(Dictionary<long, T> dataDict, Func<T, bool> isTimeOver)
    {
        // Keys are gathered first because removing from a Dictionary while enumerating it throws.
        List<long> keyList = new List<long>();
        foreach (KeyValuePair<long, T> pair in dataDict)
        {
            if (isTimeOver(pair.Value)) keyList.Add(pair.Key);
        }
        foreach (long key in keyList) dataDict.Remove(key);
        return keyList.Count > 0;
    }

    private static bool IsTimeOver(DateTime startTime, long reqTime)
    {
        // True once the time manager no longer reports the duration from startTime as running.
        return GL.Inst.TimeMgr.CheckDurationTime(startTime, reqTime) == false;
    }

    // The extractor stores every live status as Completed, so Completed with time left reads as Building.
    private static GLEnum.BuildingStatus GetLiveStatus(GLEnum.BuildingStatus status, DateTime startTime, long reqTime)
    {
        // Only a stored Completed is changed. None or Building pass through as stored, so a stored
        // Building stays Building however much time has passed.
        return (status == GLEnum.BuildingStatus.Completed && !IsTimeOver(startTime, reqTime)) ? GLEnum.BuildingStatus.Building : status;
    }
    #endregion

    #region Nested parts
    public partial class LandData
    {
        private TerritoryData m_Territory = null;
        private BuildingData m_Building = null;
        private GLEnum.BuildingStatus m_BuildingStatus = GLEnum.BuildingStatus.None;

        public TerritoryData Territory                  { get { return m_Territory; } set { m_Territory = value; } }
        public int BuildingLevel                        { get { return m_Level; } set { m_Level = value; } }
        public GLEnum.BuildingStatus BuildingStatus     { get { return m_BuildingStatus; } set { m_BuildingStatus = value; } }
        public DateTime BuildStartTime                  { get { return m_ConstructionStartTime; } set { m_ConstructionStartTime = value; } }
        public long BuildReqTime                        { get { return m_ConstructionDurationTime; } set { m_ConstructionDurationTime = value; } }

        // The building also gives the land its max level.
        public BuildingData Building
        {
            get { return m_Building; }
            set
            {
                m_Building = value;
                // A null building gives the land a max level of 0.
                m_MaxLevel = (value != null) ? value.MaxLevel : 0;
            }
        }
    }

    public partial class ArmUnitDrillData
    {
        private ArmUnitData m_UnitData = null;
        private TerritoryData m_Territory = null;
        private GLEnum.BuildingStatus m_DrillStatus = GLEnum.BuildingStatus.None;

        public ArmUnitDrillData() : this(0) { }

        public TerritoryData Territory                  { get { return m_Territory; } set { m_Territory = value; } }
        /// <summary>
        /// The getter returns the live status, while the setter stores the raw one;
        /// UpdateArmUnitDrillData relies on the live reading.
        /// </summary>
        public GLEnum.BuildingStatus DrillStatus        { get { return GetLiveStatus(m_DrillStatus, m_DrillStartTime, m_DrillDurationTime); } set { m_DrillStatus = value; } }
        public DateTime DrillStartTime                  { get { return m_DrillStartTime; } set { m_DrillStartTime = value; } }
        public long DrillReqTime                        { get { return m_DrillDurationTime; } set { m_DrillDurationTime = value; } }

        // The unit also gives the drill its arm type.
        public ArmUnitData UnitData
        {
            get { return m_UnitData; }
            set
            {
                m_UnitData = value;
                // The value must not be null. The arm type set here is the key AddArmUnitDrillData
                // stores the drill under, so UnitData must be set before the drill is added.
                m_ArmTypeValue = value.UnitType;
            }
        }
    }

    public partial class TechResearchData
    {
        private TechnologyData m_TechData = null;
        private TerritoryData m_Territory = null;
        private GLEnum.BuildingStatus m_ResearchStatus = GLEnum.BuildingStatus.None;
        /// <summary>
        /// -1 means the research has not been seen running; CheckResearchDone stores the tech level
        /// here on the first check that finds it running.
        /// </summary>
        private int m_ResearchingLevel = -1;

        public TechResearchData() : this(0) { }

        public TerritoryData Territory                  { get { return m_Territory; } set { m_Territory = value; } }
        /// <summary>
        /// As with drills, the getter is live and the setter raw; CheckTechResearchingLineCount and
        /// CheckResearchDone read the live value.
        /// </summary>
        public GLEnum.BuildingStatus ResearchStatus     { get { return GetLiveStatus(m_ResearchStatus, m_ResearchStartTime, m_ResearchDurationTime); } set { m_ResearchStatus = value; } }
        public DateTime ResearchStartTime               { get { return m_ResearchStartTime; } set { m_ResearchStartTime = value; } }
        public long ResearchReqTime                     { get { return m_ResearchDurationTime; } set { m_ResearchDurationTime = value; } }
        public float ProgressValue                      { get { return UIProgressValue; } }
        /// <summary>
        /// Goes below zero if CurrentProgressTime passes the duration.
        /// </summary>
        public long RemainingSeconds                    { get { return m_ResearchDurationTime - CurrentProgressTime; } }

        // The tech also gives the research its index and max level.
        public TechnologyData TechData
        {
            get { return m_TechData; }
            set
            {
                m_TechData = value;
                // The value must not be null; TechIndex is the key AddResearchData stores the
                // research under and the tech CheckResearchDone reads the level of.
                m_TechIndex = value.TechType;
                m_MaxLevel = value.MaxLevel;
            }
        }

        public string GetTaskRemainingTime()
        {
            return StringUtil.GetBuildTimeString(GL.Inst.TimeMgr.GetTimeSpan(RemainingSeconds));
        }

        // The tech name with the level being researched.
        public string GetTaskDescriptionWithTitle()
        {
            // m_Level + 1 is the level under research, since Level holds the level already
            // reached.
            return string.Format(GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.UnderResearchingInfoWithTitle), m_TechData.Name, m_Level + 1);
        }

        // True once, on the first check after a research seen running has run out of time, unless a
        // reply has already raised the level it was first seen running at.
        internal bool CheckResearchDone()
        {
            int level = m_Territory.GetTechnologyLevel(m_TechIndex), seenLevel = m_ResearchingLevel;
            if (ResearchStatus == GLEnum.BuildingStatus.Building)
            {
                // Only the first running check records the level; later checks keep it.
                if (seenLevel < 0) m_ResearchingLevel = level;
                return false;
            }
            // The reset means a second check after time is up returns false, and the next run of
            // the tech starts unseen.
            m_ResearchingLevel = -1;
            // Example: seen running at level 2 with the level still 2 when time is up gives true,
            // and UpdateResearchData raises it to 3. If a reply already set level 3, 2 differs and
            // nothing is added. A research never seen running keeps -1 and does not match a level
            // of 0 or more; a stored status other than Completed also fails.
            return seenLevel == level && m_ResearchStatus == GLEnum.BuildingStatus.Completed;
        }
    }
    #endregion

    #region Nested data
    // One shop item in use: the item, its amount and, when DurationTime is above 0, its time.
    public class ItemUsingData
    {
        private long m_ItemUsingID = 0L;
        private ShopItemData m_ShopItemData = null;
        private double m_ItemCount = 0d;
        private DateTime m_UsingStartTime;
        private long m_DurationTime = 0L;

        public long ItemUsingID                         { get { return m_ItemUsingID; } set { m_ItemUsingID = value; } }
        public ShopItemData ShopItemData                { get { return m_ShopItemData; } set { m_ShopItemData = value; } }
        public double ItemCount                         { get { return m_ItemCount; } set { m_ItemCount = value; } }
        public DateTime UsingStartTime                  { get { return m_UsingStartTime; } set { m_UsingStartTime = value; } }
        public long DurationTime                        { get { return m_DurationTime; } set { m_DurationTime = value; } }
        /// <summary>
        /// A DurationTime of 0 marks an item with no time limit; it never times out and stays until
        /// the entries are cleared.
        /// </summary>
        public bool IsTimeOver                          { get { return m_DurationTime > 0L && TerritoryData.IsTimeOver(m_UsingStartTime, m_DurationTime); } }
    }

    // A trade with a neighbour territory until its time is up.
    public class TradeData
    {
        private long m_TerritoryID = 0L;
        private DateTime m_TradeStartTime;
        private long m_TradeReqTime = 0L;

        public long TerritoryID                         { get { return m_TerritoryID; } set { m_TerritoryID = value; } }
        public DateTime TradeStartTime                  { get { return m_TradeStartTime; } set { m_TradeStartTime = value; } }
        public long TradeReqTime                        { get { return m_TradeReqTime; } set { m_TradeReqTime = value; } }
    }

    // The shrine promotion state of the kingdom.
    public class PromotionData
    {
        private TerritoryData m_Territory = null;
        private ManageInfoData m_ManageInfoData = null;
        private string m_KingdomMessage;
        private DateTime m_PromotionStartTime;
        private long m_DurationTime = 0L;
        private int m_EmptyTerrCount = 0;
        private int m_OccupyTerrCount = 0;
        /// <summary>
        /// Counts of the kingdom's territories by state, as set on this object; nothing in this
        /// class derives them.
        /// </summary>
        private int m_OccupyGarrisonCount = 0;
        private int m_OccupyUserCount = 0;

        public TerritoryData Territory                  { get { return m_Territory; } set { m_Territory = value; } }
        public ManageInfoData ManageInfoData            { get { return m_ManageInfoData; } set { m_ManageInfoData = value; } }
        public string KingdomMessage                    { get { return m_KingdomMessage; } set { m_KingdomMessage = value; } }
        public DateTime PromotionStartTime              { get { return m_PromotionStartTime; } set { m_PromotionStartTime = value; } }
        public long DurationTime                        { get { return m_DurationTime; } set { m_DurationTime = value; } }
        public int EmptyTerrCount                       { get { return m_EmptyTerrCount; } set { m_EmptyTerrCount = value; } }
        public int OccupyTerrCount                      { get { return m_OccupyTerrCount; } set { m_OccupyTerrCount = value; } }
        public int OccupyGarrisonCount                  { get { return m_OccupyGarrisonCount; } set { m_OccupyGarrisonCount = value; } }
        public int OccupyUserCount                      { get { return m_OccupyUserCount; } set { m_OccupyUserCount = value; } }
    }

    // A hero in the healing room until its time is up.
    public class HeroHealingData
    {
        private long m_HiredID = 0L;
        private DateTime m_HealingStartTime;
        private long m_HealingReqTime = 0L;

        public long HiredID                             { get { return m_HiredID; } set { m_HiredID = value; } }
        public DateTime HealingStartTime                { get { return m_HealingStartTime; } set { m_HealingStartTime = value; } }
        public long HealingReqTime                      { get { return m_HealingReqTime; } set { m_HealingReqTime = value; } }
    }

    public class ItemGainedData
    {
        private long m_ItemGainedID = 0L;
        private int m_ItemID = 0;

        public long ItemGainedID                        { get { return m_ItemGainedID; } set { m_ItemGainedID = value; } }
        public int ItemID                               { get { return m_ItemID; } set { m_ItemID = value; } }
    }

    public class ItemStorageData
    {
        private long m_ItemStorageID = 0L;
        private int m_ItemID = 0;

        public long ItemStorageID                       { get { return m_ItemStorageID; } set { m_ItemStorageID = value; } }
        public int ItemID                               { get { return m_ItemID; } set { m_ItemID = value; } }
    }

    public class HeroSklllNotifyMgr
    {
        private TerritoryData m_Territory = null;

        public TerritoryData Territory                  { get { return m_Territory; } set { m_Territory = value; } }
    }
    #endregion
}

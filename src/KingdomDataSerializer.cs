/*
 * Converts kingdom records between typed KingdomData objects and string-keyed dictionaries, using
 * the KEY_ constants as the shared key set. DoJsonSerialize and DoJsonDeserialize form the full
 * round trip: kingdom fields sit in the top dictionary, and each land becomes a nested dictionary
 * inside the LandList array, built or read by the two private helpers. The other public readers
 * each take one flat dictionary that holds a single land next to a few kingdom fields. They either
 * return a nested KingdomData land type bound to a newly made KingdomData, or fill an existing
 * LandData or its unit lists in place. Enums travel as ints, times as strings through the time
 * manager, and the lord hero as its ID, which is looked up again on read.
 */
using System.Collections.Generic;


/// <summary>
/// Every member apart from the empty constructor is static, so the methods are called without an
/// instance and keep no mutable state between calls.
/// </summary>
public class KingdomDataSerializer
{
    /// <summary>
    /// These are the keys for the dictionaries this class writes and reads. A lookup only matches
    /// when its string is spelled exactly as the producer of the dictionary spelled it, so changing
    /// a value here changes both reading and writing for every method that uses that constant.
    /// </summary>
    private const string KEY_WID = "WorldID";
    private const string KEY_WADDR = "WorldAddress";
    private const string KEY_KID = "KingdomID";
    private const string KEY_KADDR = "KingdomAddress";
    private const string KEY_KNAME = "KingdomNameValue";
    private const string KEY_KTAXRATE = "KingdomTaxRate";
    private const string KEY_KNOTICE = "KingdomNotice";
    /// <summary>
    /// This holds the same string as KEY_KINGDOMMESSAGE, so both constants name one and the same
    /// dictionary entry.
    /// </summary>
    private const string KEY_KMESSAGE = "KingdomMessage";
    private const string KEY_HELLGATEBUILDINGLEVEL = "HellgateBuildingLevel";
    /// <summary>
    /// This is the key of the array holding one nested dictionary per land. The round-trip helpers
    /// look up the land keys below inside those nested dictionaries, while the single-land readers
    /// look them up at the top level of a flat dictionary.
    /// </summary>
    private const string KEY_LANDLIST = "LandList";
    private const string KEY_LANDID = "LandID";
    private const string KEY_LANDTYPE = "LandType";
    private const string KEY_USERID = "UserID";
    private const string KEY_USERNICK = "UserNickName";
    private const string KEY_USERGUILDID = "GuildID";
    private const string KEY_USERGUILD = "GuildName";
    private const string KEY_USERGUILDMARK = "GuildMarkID";
    private const string KEY_USERGUILDBANKRUPTCY = "GuildBankruptcyState";
    private const string KEY_USERGUILDBUILDINGTYPE = "GuildBuildingType";
    private const string KEY_VIPPOINT = "VIPPoint";
    private const string KEY_REPUVALUE = "ReputationValue";
    private const string KEY_REPUNAME = "ReputationNameFmID";
    private const string KEY_FAMILYSTATE = "FamilyState";
    private const string KEY_LNAME = "LandNameValue";
    private const string KEY_TID = "TerritoryID";
    private const string KEY_TNAME = "TerritoryNameValue";
    private const string KEY_LORDHEROHIREDID = "LordHeroHiredID";
    private const string KEY_LORDHEROID = "LordHeroID";
    private const string KEY_LORDHEROGREETING = "LordHeroGreeting";
    private const string KEY_RESTRICTSTARTTIME = "RestrictStartTime";
    private const string KEY_OCCUPYSTARTTIME = "OccupyStartTime";
    private const string KEY_STATE = "LandState";
    private const string KEY_STATESTARTTIME = "StateStartTime";
    private const string KEY_STATEDURATIIONTIME = "StateDurationTime";
    private const string KEY_ADDRX = "AddrX";
    private const string KEY_ADDRY = "AddrY";
    private const string KEY_VALUE1 = "Value1";
    private const string KEY_BLDGCOUNT = "BuildingCount";
    private const string KEY_DRILLCOUNT = "DrillCount";
    private const string KEY_TRADECOUNT = "TradeCount";
    private const string KEY_TRADEPOSSIBLECOUNT = "TradePossibleCount";
    private const string KEY_GOODSCOUNT = "GoodsCount";
    private const string KEY_WALLHITPOINT = "WallHitPoint";
    private const string KEY_ITEMSTORAGECOUNT = "ItemStorageCount";
    /// <summary>
    /// This names the array of dispatched units, where each element carries HiredID and UnitCount.
    /// </summary>
    private const string KEY_DISPATCHEDARMUNITLIST = "DispatchedArmUnitList";
    private const string KEY_DISPATCHEDHIREDID = "HiredID";
    /// <summary>
    /// This holds the same "UnitCount" string as KEY_ARMUNITCOUNT, so the arm unit reader, which
    /// uses this constant, still reads the intended entry.
    /// </summary>
    private const string KEY_DISPATCHEDUNITCOUNT = "UnitCount";
    private const string KEY_ARMUNITLIST = "ArmUnitList";
    private const string KEY_ARMUNITTYPE = "UnitType";
    private const string KEY_ARMUNITCOUNT = "UnitCount";
    private const string KEY_PREFER = "PreferPoint";
    private const string KEY_TAXGOLD = "TaxGoldCount";
    private const string KEY_SHOPGOLDUPFLAG = "ShopItemIncGoldFlag";
    private const string KEY_SHOPAUTOTRADEFLAG = "ShopItemAutoTradeFlag";
    private const string KEY_TERRITORYFLAG = "PrimaryTerritoryFlag";
    private const string KEY_LASTTRADEGOLDCOUNT = "LastTradeGoldCount";
    private const string KEY_DAILYTRADINGCOUNT = "PrevDailyTradingCount";
    private const string KEY_KINGDOMMESSAGE = "KingdomMessage";
    private const string KEY_CONTRIBUTION = "Contribution";
    private const string KEY_RANKINGID = "RankingID";
    private const string KEY_BONUSDIACOUNT = "BonusDiaCount";
    private const string KEY_BEGINNERFLAG = "IsBeginnerFlag";
    private const string KEY_REQFAMILYFLAG = "ReqFamilyFlag";

	/// <summary>
	/// The constructor is empty; all work happens in the static methods.
	/// </summary>
	public KingdomDataSerializer ()
	{
	}

    /// <summary>
    /// This builds the top-level dictionary from nine kingdom fields, then LandList. Dictionary.Add
    /// throws when a key already exists, so every key added here and in JsonSerializeLandData must
    /// be a distinct string.
    /// </summary>
    public static Dictionary<string, object> DoJsonSerialize( KingdomData kingdomData) 
    {
        Dictionary<string, object> dicContent = new Dictionary<string, object>();

        dicContent.Add( KEY_WID, kingdomData.WorldID );
        dicContent.Add( KEY_WADDR, kingdomData.WorldAddress );
        dicContent.Add( KEY_KID, kingdomData.KingdomID );
        dicContent.Add( KEY_KADDR, kingdomData.KingdomAddress );
        dicContent.Add( KEY_KNAME, kingdomData.NameValue );
        dicContent.Add( KEY_KTAXRATE, kingdomData.KingdomTaxRate );
        dicContent.Add( KEY_KNOTICE, kingdomData.KingdomNotice );
        dicContent.Add( KEY_KMESSAGE, kingdomData.KingdomMessage );
        dicContent.Add( KEY_HELLGATEBUILDINGLEVEL, kingdomData.HellgateBuildingLevel );

        // The LandList array is appended last and is the only nested value in the result.
        JsonSerializeLandData(dicContent, kingdomData);

        return dicContent;
    }
    /// <summary>
    /// This is the inverse of DoJsonSerialize: it reads the same nine kingdom keys into a new
    /// KingdomData and then rebuilds the lands. Each field is fetched through JsonUtil by key, so
    /// the order of entries in dataDict does not matter.
    /// </summary>
    public static KingdomData DoJsonDeserialize(Dictionary<string, object> dataDict)
    {        
        KingdomData kingdomData = new KingdomData();

        kingdomData.WorldID = JsonUtil.GetIntValue(dataDict, KEY_WID);
        kingdomData.WorldAddress = JsonUtil.GetIntValue(dataDict, KEY_WADDR);
        kingdomData.KingdomID = JsonUtil.GetLongValue(dataDict, KEY_KID);
        kingdomData.KingdomAddress = JsonUtil.GetLongValue(dataDict, KEY_KADDR);
        kingdomData.NameValue = JsonUtil.GetStringValue(dataDict, KEY_KNAME);
        // The tax rate is the one kingdom field read as float.
        kingdomData.KingdomTaxRate = JsonUtil.GetFloatValue(dataDict, KEY_KTAXRATE);
        kingdomData.KingdomNotice = JsonUtil.GetStringValue(dataDict, KEY_KNOTICE);
        kingdomData.KingdomMessage = JsonUtil.GetStringValue(dataDict, KEY_KMESSAGE);
        kingdomData.HellgateBuildingLevel = JsonUtil.GetIntValue(dataDict, KEY_HELLGATEBUILDINGLEVEL);       

        // Lands are read after the kingdom fields, and each rebuilt land is bound to this
        // kingdomData and added to it.
        JsonDeserializeLandData(dataDict, kingdomData);

        return kingdomData;
    }

    /// <summary>
    /// This passes every element of DispatchedArmUnitList to landData through AddDispathedArmUnit,
    /// in list order. Unlike the arm unit reader below, no clearing step runs first, so whatever
    /// dispatched entries landData already holds remain.
    /// </summary>
    public static void DoJsonDeserializeTerrKingdomLandDispatchedArmUnitData(KingdomData.LandData landData, Dictionary<string, object> dataDict)
    {
        List<object>  lstDisPatachedArmUnit = JsonUtil.GetListValue(dataDict, KEY_DISPATCHEDARMUNITLIST);

        // The typed foreach casts each element of the List<object>. An element that is not a
        // Dictionary<string, object> throws InvalidCastException and stops the loop, with earlier
        // entries already handed to landData.
        foreach ( Dictionary<string, object> dicDisPatach in lstDisPatachedArmUnit )
        {
            // Both values are read as long; for example, {HiredID: 42, UnitCount: 300} becomes
            // AddDispathedArmUnit(42, 300).
            long heroHiredID = JsonUtil.GetLongValue( dicDisPatach, KEY_DISPATCHEDHIREDID );
            long unitCount = JsonUtil.GetLongValue( dicDisPatach, KEY_DISPATCHEDUNITCOUNT );
            landData.AddDispathedArmUnit( heroHiredID, unitCount );
        }
    }

    /// <summary>
    /// This replaces landData's arm units with the contents of ArmUnitList.
    /// </summary>
    public static void DoJsonDeserializeTerrKingdomLandArmUnitData(KingdomData.LandData landData, Dictionary<string, object> dataDict)
    {
        // The list is cleared before the loop so a refresh keeps no units from an earlier read; an
        // empty ArmUnitList leaves landData with no arm units.
        landData.ClearArmUnitList();

        List<object> lstArmUnit = JsonUtil.GetListValue(dataDict, KEY_ARMUNITLIST);

        // The same casting rule applies as in the dispatched loop: a non-dictionary element throws
        // after earlier entries have been added to the cleared list.
        foreach ( Dictionary<string, object> dicDisPatach in lstArmUnit )
        {
            int shipType = JsonUtil.GetIntValue( dicDisPatach, KEY_ARMUNITTYPE );
            // The count is read through KEY_DISPATCHEDUNITCOUNT, which holds the same "UnitCount"
            // string as KEY_ARMUNITCOUNT. For example, {UnitType: 3, UnitCount: 50} calls
            // AddArmUnitCount(3, 50).
            long unitCount = JsonUtil.GetLongValue( dicDisPatach, KEY_DISPATCHEDUNITCOUNT );
            landData.AddArmUnitCount(shipType, unitCount);
        }
    }

    /// <summary>
    /// This reads one territory land from a flat dictionary where kingdom and land fields sit side
    /// by side. The KingdomData made here holds only five kingdom fields, and the land is never
    /// added to it, so each call yields its own kingdom object even when two lands share a
    /// KingdomID.
    /// </summary>
    public static KingdomData.LandData DoJsonDeserializeTerrKingdomLandData(Dictionary<string, object> dataDict)
    {
        KingdomData kingdomData = new KingdomData();

        // These five kingdom reads open every single-land reader in this class; tax rate, notice,
        // message and Hellgate level are never read into this KingdomData.
        kingdomData.WorldID = JsonUtil.GetIntValue(dataDict, KEY_WID);
        kingdomData.WorldAddress = JsonUtil.GetIntValue(dataDict, KEY_WADDR);
        kingdomData.KingdomID = JsonUtil.GetLongValue(dataDict, KEY_KID);
        kingdomData.KingdomAddress = JsonUtil.GetLongValue(dataDict, KEY_KADDR);
        kingdomData.NameValue = JsonUtil.GetStringValue(dataDict, KEY_KNAME);

        // The object initializer assigns every property from its key before landData is returned.
        // The lord hero ID is read with -1 passed as the default, the same value
        // JsonSerializeLandData writes for a land without a lord. GoodsCount is the one value here
        // read as double.
        KingdomData.LandData landData = new KingdomData.LandData
        {
            Kingdom = kingdomData,
            LandIndex = (GLEnum.KingdomLandIndex)JsonUtil.GetIntValue(dataDict, KEY_LANDID),
            LandType = (GLEnum.KingdomLandType)JsonUtil.GetIntValue(dataDict, KEY_LANDTYPE),
            UserID = JsonUtil.GetLongValue(dataDict, KEY_USERID),
            UserGuildID = JsonUtil.GetLongValue(dataDict, KEY_USERGUILDID),
            UserGuildName = JsonUtil.GetStringValue(dataDict, KEY_USERGUILD),
            UserGuildMarkID = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDMARK),
            UserGuildBankruptcy = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDBANKRUPTCY),
            LandNameValue = JsonUtil.GetStringValue(dataDict, KEY_LNAME),
            TerritoryID = JsonUtil.GetLongValue(dataDict, KEY_TID),
            TerritoryNameValue = JsonUtil.GetStringValue(dataDict, KEY_TNAME),
            LordHeroHiredID = JsonUtil.GetLongValue(dataDict, KEY_LORDHEROHIREDID),
            LordHeroData = DM.Inst.GetHeroUnitData(JsonUtil.GetIntValue(dataDict, KEY_LORDHEROID, -1)),
            RestrictStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_RESTRICTSTARTTIME)),
            OccupyStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_OCCUPYSTARTTIME)),
            LandState = (GLEnum.KingdomLandState)JsonUtil.GetIntValue(dataDict, KEY_STATE),
            StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_STATESTARTTIME)),
            StateDurationTime = JsonUtil.GetLongValue(dataDict, KEY_STATEDURATIIONTIME),
            AddrX = JsonUtil.GetIntValue(dataDict, KEY_ADDRX),
            AddrY = JsonUtil.GetIntValue(dataDict, KEY_ADDRY),
            BuildingCount = JsonUtil.GetIntValue(dataDict, KEY_BLDGCOUNT),
            DrillCount = JsonUtil.GetIntValue(dataDict, KEY_DRILLCOUNT),
            TradeCount = JsonUtil.GetIntValue(dataDict, KEY_TRADECOUNT),
            TradePossibleCount = JsonUtil.GetIntValue(dataDict, KEY_TRADEPOSSIBLECOUNT),
            GoodsCount = JsonUtil.GetDoubleValue(dataDict, KEY_GOODSCOUNT),
            WallHitPoint = JsonUtil.GetIntValue(dataDict, KEY_WALLHITPOINT),
            ItemStorageCount = JsonUtil.GetIntValue(dataDict, KEY_ITEMSTORAGECOUNT)
        };      

        return landData;
    }

    /// <summary>
    /// This reads a neighbor's land, and isNeighborData gates the extra fields. When it is false,
    /// VIPPoint and PreferPoint are set to 0, and the shop flags, primary territory flag and
    /// greeting are not assigned, so they keep whatever a new NeighborLandData starts with.
    /// </summary>
    public static KingdomData.NeighborLandData DoJsonDeserializeNeighborKingdomLandData(Dictionary<string, object> dataDict, bool isNeighborData)
    {
        KingdomData kingdomData = new KingdomData();

        kingdomData.WorldID = JsonUtil.GetIntValue(dataDict, KEY_WID);
        kingdomData.WorldAddress = JsonUtil.GetIntValue(dataDict, KEY_WADDR);
        kingdomData.KingdomID = JsonUtil.GetLongValue(dataDict, KEY_KID);
        kingdomData.KingdomAddress = JsonUtil.GetLongValue(dataDict, KEY_KADDR);
        kingdomData.NameValue = JsonUtil.GetStringValue(dataDict, KEY_KNAME);

        // Properties are assigned one by one, and the gated ones follow after the common block.
        KingdomData.NeighborLandData landData = new KingdomData.NeighborLandData();

        landData.Kingdom = kingdomData;
        landData.LandIndex = (GLEnum.KingdomLandIndex)JsonUtil.GetIntValue(dataDict, KEY_LANDID);
        landData.LandType = (GLEnum.KingdomLandType)JsonUtil.GetIntValue(dataDict, KEY_LANDTYPE);
        landData.UserID = JsonUtil.GetLongValue(dataDict, KEY_USERID);
        landData.UserNickName = JsonUtil.GetStringValue(dataDict, KEY_USERNICK);
        landData.UserGuildID = JsonUtil.GetLongValue(dataDict, KEY_USERGUILDID);
        landData.UserGuildName = JsonUtil.GetStringValue(dataDict, KEY_USERGUILD);
        landData.UserGuildMarkID = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDMARK);
        landData.UserGuildBankruptcy = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDBANKRUPTCY);
        // A ternary is used instead of a plain read so a non-neighbor entry gets 0 even when a
        // VIPPoint key is present.
        landData.VIPPoint = isNeighborData ? JsonUtil.GetIntValue(dataDict, KEY_VIPPOINT) : 0;
        landData.ReputationValue = JsonUtil.GetIntValue(dataDict, KEY_REPUVALUE);
        landData.ReputationNameFmID = JsonUtil.GetLongValue(dataDict, KEY_REPUNAME);
        landData.FamilyState = (GLEnum.FamilyState)JsonUtil.GetIntValue(dataDict, KEY_FAMILYSTATE);
        landData.LandNameValue = JsonUtil.GetStringValue(dataDict, KEY_LNAME);
        landData.TerritoryID = JsonUtil.GetLongValue(dataDict, KEY_TID);
        landData.TerritoryNameValue = JsonUtil.GetStringValue(dataDict, KEY_TNAME);
        landData.LordHeroData = DM.Inst.GetHeroUnitData(JsonUtil.GetIntValue(dataDict, KEY_LORDHEROID, -1));
        landData.OccupyStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_OCCUPYSTARTTIME));
        landData.LandState = (GLEnum.KingdomLandState)JsonUtil.GetIntValue(dataDict, KEY_STATE);
        landData.StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_STATESTARTTIME));
        landData.StateDurationTime = JsonUtil.GetLongValue(dataDict, KEY_STATEDURATIIONTIME);
        landData.AddrX = JsonUtil.GetIntValue(dataDict, KEY_ADDRX);
        landData.AddrY = JsonUtil.GetIntValue(dataDict, KEY_ADDRY);

        // PreferPoint follows the same gate as VIPPoint, so it is 0 whenever isNeighborData is
        // false.
        landData.PreferPoint = isNeighborData ? JsonUtil.GetIntValue(dataDict, KEY_PREFER) : 0;

        // Flags are stored as ints and become true only above 0: 1 gives true, while 0 or a
        // negative value gives false.
        if(isNeighborData)
        {
            landData.ShopItemIncGoldFlag = JsonUtil.GetIntValue(dataDict, KEY_SHOPGOLDUPFLAG) > 0;
            landData.ShopItemAutoTradeFlag = JsonUtil.GetIntValue(dataDict, KEY_SHOPAUTOTRADEFLAG) > 0;
            landData.PrimaryTerritoryFlag = JsonUtil.GetIntValue(dataDict, KEY_TERRITORYFLAG) > 0;
            // The greeting is read only in the neighbor case, and no other reader in this class
            // sets it.
            landData.LordHeroGreeting = JsonUtil.GetStringValue(dataDict, KEY_LORDHEROGREETING);
        }

        return landData;
    }

    /// <summary>
    /// This reads a land for the trade promotion view. Unlike the neighbor reader, it always reads
    /// VIPPoint and adds the kingdom message, but it reads no PreferPoint or shop flags.
    /// </summary>
    public static KingdomData.TradePromotionData DoJsonDeserializeTradePromotionData(Dictionary<string, object> dataDict)
    {
        KingdomData kingdomData = new KingdomData();

        kingdomData.WorldID = JsonUtil.GetIntValue(dataDict, KEY_WID);
        kingdomData.WorldAddress = JsonUtil.GetIntValue(dataDict, KEY_WADDR);
        kingdomData.KingdomID = JsonUtil.GetLongValue(dataDict, KEY_KID);
        kingdomData.KingdomAddress = JsonUtil.GetLongValue(dataDict, KEY_KADDR);
        kingdomData.NameValue = JsonUtil.GetStringValue(dataDict, KEY_KNAME);

        KingdomData.TradePromotionData landData = new KingdomData.TradePromotionData();

        landData.Kingdom = kingdomData;
        landData.LandIndex = (GLEnum.KingdomLandIndex)JsonUtil.GetIntValue(dataDict, KEY_LANDID);
        landData.LandType = (GLEnum.KingdomLandType)JsonUtil.GetIntValue(dataDict, KEY_LANDTYPE);
        landData.UserID = JsonUtil.GetLongValue(dataDict, KEY_USERID);
        landData.UserNickName = JsonUtil.GetStringValue(dataDict, KEY_USERNICK);
        landData.UserGuildID = JsonUtil.GetLongValue(dataDict, KEY_USERGUILDID);
        landData.UserGuildName = JsonUtil.GetStringValue(dataDict, KEY_USERGUILD);
        landData.UserGuildMarkID = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDMARK);
        landData.UserGuildBankruptcy = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDBANKRUPTCY);
        landData.VIPPoint = JsonUtil.GetIntValue(dataDict, KEY_VIPPOINT);
        landData.ReputationValue = JsonUtil.GetIntValue(dataDict, KEY_REPUVALUE);
        landData.ReputationNameFmID = JsonUtil.GetLongValue(dataDict, KEY_REPUNAME);
        landData.FamilyState = (GLEnum.FamilyState)JsonUtil.GetIntValue(dataDict, KEY_FAMILYSTATE);
        landData.LandNameValue = JsonUtil.GetStringValue(dataDict, KEY_LNAME);
        landData.TerritoryID = JsonUtil.GetLongValue(dataDict, KEY_TID);
        landData.TerritoryNameValue = JsonUtil.GetStringValue(dataDict, KEY_TNAME);
        landData.LordHeroData = DM.Inst.GetHeroUnitData(JsonUtil.GetIntValue(dataDict, KEY_LORDHEROID, -1));
        landData.OccupyStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_OCCUPYSTARTTIME));
        landData.LandState = (GLEnum.KingdomLandState)JsonUtil.GetIntValue(dataDict, KEY_STATE);
        landData.StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_STATESTARTTIME));
        landData.StateDurationTime = JsonUtil.GetLongValue(dataDict, KEY_STATEDURATIIONTIME);
        landData.AddrX = JsonUtil.GetIntValue(dataDict, KEY_ADDRX);
        landData.AddrY = JsonUtil.GetIntValue(dataDict, KEY_ADDRY);
        // KEY_KINGDOMMESSAGE is "KingdomMessage", the key DoJsonSerialize writes at the top level
        // through KEY_KMESSAGE; here it is read from the flat land dictionary into the land, not
        // the kingdom.
        landData.KingdomMessage = JsonUtil.GetStringValue(dataDict, KEY_KINGDOMMESSAGE);

        return landData;
    }

    /// <summary>
    /// This reads a land for the trade status view: the neighbor field set, read unconditionally,
    /// plus trade figures. LastTradeGoldCount is read as long, and DailyTradingCount as int from
    /// the PrevDailyTradingCount key.
    /// </summary>
    public static KingdomData.TradeStatusData DoJsonDeserializeTradeStatusData(Dictionary<string, object> dataDict)
    {
        KingdomData kingdomData = new KingdomData();

        kingdomData.WorldID = JsonUtil.GetIntValue(dataDict, KEY_WID);
        kingdomData.WorldAddress = JsonUtil.GetIntValue(dataDict, KEY_WADDR);
        kingdomData.KingdomID = JsonUtil.GetLongValue(dataDict, KEY_KID);
        kingdomData.KingdomAddress = JsonUtil.GetLongValue(dataDict, KEY_KADDR);
        kingdomData.NameValue = JsonUtil.GetStringValue(dataDict, KEY_KNAME);

        KingdomData.TradeStatusData landData = new KingdomData.TradeStatusData();

        landData.Kingdom = kingdomData;
        landData.LandIndex = (GLEnum.KingdomLandIndex)JsonUtil.GetIntValue(dataDict, KEY_LANDID);
        landData.LandType = (GLEnum.KingdomLandType)JsonUtil.GetIntValue(dataDict, KEY_LANDTYPE);
        landData.UserID = JsonUtil.GetLongValue(dataDict, KEY_USERID);
        landData.UserNickName = JsonUtil.GetStringValue(dataDict, KEY_USERNICK);
        landData.UserGuildID = JsonUtil.GetLongValue(dataDict, KEY_USERGUILDID);
        landData.UserGuildName = JsonUtil.GetStringValue(dataDict, KEY_USERGUILD);
        landData.UserGuildMarkID = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDMARK);
        landData.UserGuildBankruptcy = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDBANKRUPTCY);
        landData.VIPPoint = JsonUtil.GetIntValue(dataDict, KEY_VIPPOINT);
        landData.ReputationValue = JsonUtil.GetIntValue(dataDict, KEY_REPUVALUE);
        landData.ReputationNameFmID = JsonUtil.GetLongValue(dataDict, KEY_REPUNAME);
        landData.FamilyState = (GLEnum.FamilyState)JsonUtil.GetIntValue(dataDict, KEY_FAMILYSTATE);
        landData.LandNameValue = JsonUtil.GetStringValue(dataDict, KEY_LNAME);
        landData.TerritoryID = JsonUtil.GetLongValue(dataDict, KEY_TID);
        landData.TerritoryNameValue = JsonUtil.GetStringValue(dataDict, KEY_TNAME);
        landData.LordHeroData = DM.Inst.GetHeroUnitData(JsonUtil.GetIntValue(dataDict, KEY_LORDHEROID, -1));
        landData.OccupyStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_OCCUPYSTARTTIME));
        landData.LandState = (GLEnum.KingdomLandState)JsonUtil.GetIntValue(dataDict, KEY_STATE);
        landData.StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_STATESTARTTIME));
        landData.StateDurationTime = JsonUtil.GetLongValue(dataDict, KEY_STATEDURATIIONTIME);
        landData.AddrX = JsonUtil.GetIntValue(dataDict, KEY_ADDRX);
        landData.AddrY = JsonUtil.GetIntValue(dataDict, KEY_ADDRY);
        landData.PreferPoint = JsonUtil.GetIntValue(dataDict, KEY_PREFER);
        landData.LastTradeGoldCount = JsonUtil.GetLongValue(dataDict, KEY_LASTTRADEGOLDCOUNT);
        landData.DailyTradingCount = JsonUtil.GetIntValue(dataDict, KEY_DAILYTRADINGCOUNT);
        // These flags use the same above-zero rule as the neighbor reader: 2 gives true, while 0
        // and -1 give false.
        landData.ShopItemIncGoldFlag = JsonUtil.GetIntValue(dataDict, KEY_SHOPGOLDUPFLAG) > 0;
        landData.ShopItemAutoTradeFlag = JsonUtil.GetIntValue(dataDict, KEY_SHOPAUTOTRADEFLAG) > 0;
        landData.PrimaryTerritoryFlag = JsonUtil.GetIntValue(dataDict, KEY_TERRITORYFLAG) > 0;

        return landData;
    }

    /// <summary>
    /// This reads one family member's land. FamilyState is not read but fixed to Family, and the
    /// guild ID, mark and bankruptcy keys are not read at all.
    /// </summary>
    public static KingdomData.FamilyData DoJsonDeserializeFamilyData(Dictionary<string, object> dataDict)
    {
        KingdomData kingdomData = new KingdomData();

        kingdomData.WorldID = JsonUtil.GetIntValue(dataDict, KEY_WID);
        kingdomData.WorldAddress = JsonUtil.GetIntValue(dataDict, KEY_WADDR);
        kingdomData.KingdomID = JsonUtil.GetLongValue(dataDict, KEY_KID);
        kingdomData.KingdomAddress = JsonUtil.GetLongValue(dataDict, KEY_KADDR);
        kingdomData.NameValue = JsonUtil.GetStringValue(dataDict, KEY_KNAME);

        KingdomData.FamilyData landData = new KingdomData.FamilyData();

        landData.Kingdom = kingdomData;
        landData.LandIndex = (GLEnum.KingdomLandIndex)JsonUtil.GetIntValue(dataDict, KEY_LANDID);
        landData.LandType = (GLEnum.KingdomLandType)JsonUtil.GetIntValue(dataDict, KEY_LANDTYPE);
        landData.UserID = JsonUtil.GetLongValue(dataDict, KEY_USERID);
        landData.UserNickName = JsonUtil.GetStringValue(dataDict, KEY_USERNICK);
        landData.UserGuildName = JsonUtil.GetStringValue(dataDict, KEY_USERGUILD);
        landData.VIPPoint = JsonUtil.GetIntValue(dataDict, KEY_VIPPOINT);
        landData.ReputationValue = JsonUtil.GetIntValue(dataDict, KEY_REPUVALUE);
        landData.ReputationNameFmID = JsonUtil.GetLongValue(dataDict, KEY_REPUNAME);
        // Every entry read here is treated as family, whatever a FamilyState key in dataDict might
        // hold.
        landData.FamilyState = GLEnum.FamilyState.Family;
        landData.LandNameValue = JsonUtil.GetStringValue(dataDict, KEY_LNAME);
        landData.TerritoryID = JsonUtil.GetLongValue(dataDict, KEY_TID);
        landData.TerritoryNameValue = JsonUtil.GetStringValue(dataDict, KEY_TNAME);
        landData.LordHeroData = DM.Inst.GetHeroUnitData(JsonUtil.GetIntValue(dataDict, KEY_LORDHEROID, -1));
        // Family entries show their lord at level 0, on a copy so the hero table keeps its level;
        // -1 (no lord hero) gives none.
        if (landData.LordHeroData != null)
        {
            landData.LordHeroData = new HeroUnitData(landData.LordHeroData);
            landData.LordHeroData.Level = 0;
        }
        landData.OccupyStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_OCCUPYSTARTTIME));
        landData.LandState = (GLEnum.KingdomLandState)JsonUtil.GetIntValue(dataDict, KEY_STATE);
        landData.StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_STATESTARTTIME));
        landData.StateDurationTime = JsonUtil.GetLongValue(dataDict, KEY_STATEDURATIIONTIME);
        landData.AddrX = JsonUtil.GetIntValue(dataDict, KEY_ADDRX);
        landData.AddrY = JsonUtil.GetIntValue(dataDict, KEY_ADDRY);

        // These are the family-only figures: contribution and bonus count are read as int, and the
        // ranking ID as long.
        landData.Contribution = JsonUtil.GetIntValue(dataDict, KEY_CONTRIBUTION);
        landData.RankingID = JsonUtil.GetLongValue(dataDict, KEY_RANKINGID);
        landData.BonusDiaCount = JsonUtil.GetIntValue(dataDict, KEY_BONUSDIACOUNT);
        landData.IsBeginnerFlag = JsonUtil.GetIntValue(dataDict, KEY_BEGINNERFLAG) > 0;
        // IsReqFamilyFlag is true only when the stored value equals 0, so 0 gives true and 1 gives
        // false, while IsBeginnerFlag above needs a value above 0.
        landData.IsReqFamilyFlag = JsonUtil.GetIntValue(dataDict, KEY_REQFAMILYFLAG) == 0;

        return landData;
    }

    /// <summary>
    /// This reads the same neighbor field set unconditionally with an object initializer, plus
    /// TaxGoldCount as long.
    /// </summary>
    public static KingdomData.NeighborTaxLandData DoJsonDeserializeNeighborTaxKingdomLandData(Dictionary<string, object> dataDict)
    {
        KingdomData kingdomData = new KingdomData();

        kingdomData.WorldID = JsonUtil.GetIntValue(dataDict, KEY_WID);
        kingdomData.WorldAddress = JsonUtil.GetIntValue(dataDict, KEY_WADDR);
        kingdomData.KingdomID = JsonUtil.GetLongValue(dataDict, KEY_KID);
        kingdomData.KingdomAddress = JsonUtil.GetLongValue(dataDict, KEY_KADDR);
        kingdomData.NameValue = JsonUtil.GetStringValue(dataDict, KEY_KNAME);

        KingdomData.NeighborTaxLandData landData = new KingdomData.NeighborTaxLandData
        {
            Kingdom = kingdomData,
            LandIndex = (GLEnum.KingdomLandIndex)JsonUtil.GetIntValue(dataDict, KEY_LANDID),
            LandType = (GLEnum.KingdomLandType)JsonUtil.GetIntValue(dataDict, KEY_LANDTYPE),
            UserID = JsonUtil.GetLongValue(dataDict, KEY_USERID),
            UserNickName = JsonUtil.GetStringValue(dataDict, KEY_USERNICK),
            UserGuildID = JsonUtil.GetLongValue(dataDict, KEY_USERGUILDID),
            UserGuildName = JsonUtil.GetStringValue(dataDict, KEY_USERGUILD),
            UserGuildMarkID = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDMARK),
            UserGuildBankruptcy = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDBANKRUPTCY),
            VIPPoint = JsonUtil.GetIntValue(dataDict, KEY_VIPPOINT),
            ReputationValue = JsonUtil.GetIntValue(dataDict, KEY_REPUVALUE),
            ReputationNameFmID = JsonUtil.GetLongValue(dataDict, KEY_REPUNAME),
            FamilyState = (GLEnum.FamilyState)JsonUtil.GetIntValue(dataDict, KEY_FAMILYSTATE),
            LandNameValue = JsonUtil.GetStringValue(dataDict, KEY_LNAME),
            TerritoryID = JsonUtil.GetLongValue(dataDict, KEY_TID),
            TerritoryNameValue = JsonUtil.GetStringValue(dataDict, KEY_TNAME),
            LordHeroData = DM.Inst.GetHeroUnitData(JsonUtil.GetIntValue(dataDict, KEY_LORDHEROID, -1)),
            OccupyStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_OCCUPYSTARTTIME)),
            LandState = (GLEnum.KingdomLandState)JsonUtil.GetIntValue(dataDict, KEY_STATE),
            StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_STATESTARTTIME)),
            StateDurationTime = JsonUtil.GetLongValue(dataDict, KEY_STATEDURATIIONTIME),
            AddrX = JsonUtil.GetIntValue(dataDict, KEY_ADDRX),
            AddrY = JsonUtil.GetIntValue(dataDict, KEY_ADDRY),
            TaxGoldCount = JsonUtil.GetLongValue(dataDict, KEY_TAXGOLD)
        };
        
        return landData;
    }
    
    /// <summary>
    /// This refreshes an existing land in place instead of creating one. LandIndex, Kingdom,
    /// FamilyState and VIPPoint are not assigned, so the land keeps its position and owning
    /// kingdom. Every other listed property is overwritten from dataDict, including LordHeroData,
    /// which becomes whatever the lookup returns for the ID read.
    /// </summary>
    public static void DoJsonDeserializeKingdomLandData(KingdomData.LandData landData, Dictionary<string, object> dataDict)
    {
        landData.LandType = (GLEnum.KingdomLandType)JsonUtil.GetIntValue(dataDict, KEY_LANDTYPE);
        landData.UserID = JsonUtil.GetLongValue(dataDict, KEY_USERID);      
        landData.UserNickName = JsonUtil.GetStringValue(dataDict, KEY_USERNICK);
        landData.UserGuildID = JsonUtil.GetLongValue(dataDict, KEY_USERGUILDID);
        landData.UserGuildName = JsonUtil.GetStringValue(dataDict, KEY_USERGUILD);
        landData.UserGuildMarkID = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDMARK);
        landData.UserGuildBankruptcy = JsonUtil.GetIntValue(dataDict, KEY_USERGUILDBANKRUPTCY);
        landData.ReputationValue = JsonUtil.GetIntValue(dataDict, KEY_REPUVALUE);
        landData.ReputationNameFmID = JsonUtil.GetLongValue(dataDict, KEY_REPUNAME);        
        landData.LandNameValue = JsonUtil.GetStringValue(dataDict, KEY_LNAME);      
        landData.TerritoryID = JsonUtil.GetLongValue(dataDict, KEY_TID);
        landData.TerritoryNameValue = JsonUtil.GetStringValue(dataDict, KEY_TNAME);
        landData.LordHeroData = DM.Inst.GetHeroUnitData(JsonUtil.GetIntValue(dataDict, KEY_LORDHEROID, -1));
        landData.OccupyStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_OCCUPYSTARTTIME));
        landData.LandState = (GLEnum.KingdomLandState)JsonUtil.GetIntValue(dataDict, KEY_STATE);
        landData.StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dataDict, KEY_STATESTARTTIME));
        landData.StateDurationTime = JsonUtil.GetLongValue(dataDict, KEY_STATEDURATIIONTIME);
        landData.AddrX = JsonUtil.GetIntValue(dataDict, KEY_ADDRX);
        landData.AddrY = JsonUtil.GetIntValue(dataDict, KEY_ADDRY);
        // Value1 is read here and in JsonDeserializeLandData, but JsonSerializeLandData does not
        // write it.
        landData.Value1 = JsonUtil.GetIntValue(dataDict, KEY_VALUE1);
    }

    /// <summary>
    /// This writes one nested dictionary per land into a new list and adds that list under
    /// LandList. Enums become ints, times become strings through TimeMgr.DateTimeString, and the
    /// lord hero becomes its ID.
    /// </summary>
    private static void JsonSerializeLandData(Dictionary<string, object> dataDict, KingdomData kingdomData)
    {
        List <object> dicLandList = new List<object>();
        Dictionary<string, object> dicLand = null;
        // The order from GetLandDataList is kept in the output array, and JsonDeserializeLandData
        // later adds the lands back in that same order.
        List<KingdomData.LandData> landDataList = kingdomData.GetLandDataList();

        foreach ( KingdomData.LandData landData in landDataList)
        {
            // A fresh dictionary is made for each land, so no entry is shared between list
            // elements.
            dicLand = new Dictionary<string, object>();

            // Enums are stored as their int value and the readers cast the int straight back, so
            // renumbering enum members changes what already stored values mean.
            dicLand.Add( KEY_LANDID, (int)landData.LandIndex );
            dicLand.Add( KEY_LANDTYPE, (int)landData.LandType);
            dicLand.Add( KEY_USERID, landData.UserID);
            dicLand.Add( KEY_USERNICK, landData.UserNickName);
            dicLand.Add( KEY_USERGUILDID, landData.UserGuildID);
            dicLand.Add( KEY_USERGUILD, landData.UserGuildName);
            dicLand.Add( KEY_USERGUILDMARK, landData.UserGuildMarkID);
            dicLand.Add( KEY_USERGUILDBANKRUPTCY, landData.UserGuildBankruptcy);
            dicLand.Add( KEY_REPUVALUE, landData.ReputationValue);
            dicLand.Add( KEY_REPUNAME, landData.ReputationNameFmID);
            dicLand.Add( KEY_LNAME, landData.LandNameValue);
            dicLand.Add( KEY_TID, landData.TerritoryID);
            dicLand.Add( KEY_TNAME, landData.TerritoryNameValue);
            // This writes -1 when there is no lord hero, the same value the readers pass as the
            // default when reading KEY_LORDHEROID.
            dicLand.Add( KEY_LORDHEROID, landData.LordHeroData == null? -1 : landData.LordHeroData.ID);
            // The readers turn these strings back with TimeMgr.ParseExact, so DateTimeString and
            // ParseExact must agree on one format for times to survive a round trip.
            dicLand.Add( KEY_OCCUPYSTARTTIME, GL.Inst.TimeMgr.DateTimeString(landData.OccupyStartTime));
            dicLand.Add( KEY_STATE, (int)landData.LandState);
            dicLand.Add( KEY_STATESTARTTIME, GL.Inst.TimeMgr.DateTimeString(landData.StateStartTime));
            dicLand.Add( KEY_STATEDURATIIONTIME, landData.StateDurationTime);
            dicLand.Add( KEY_ADDRX, landData.AddrX);
            // FamilyState, UserGuildBuildingType and Value1 are not written, though
            // JsonDeserializeLandData reads all three. After a round trip they hold whatever
            // JsonUtil returns for a missing key.
            dicLand.Add( KEY_ADDRY, landData.AddrY);
           
            dicLandList.Add( dicLand);
        }
        // The list is added once, after the loop, so a kingdom with no lands still gets an empty
        // LandList array.
        dataDict.Add( KEY_LANDLIST, dicLandList );
    }

    /// <summary>
    /// This rebuilds each land from LandList and hands it to kingdomData.AddLandData in array
    /// order; an empty array adds nothing.
    /// </summary>
    private static void JsonDeserializeLandData(Dictionary<string, object> dataDict, KingdomData kingdomData)
    {
        List<object> dicLandList = JsonUtil.GetListValue(dataDict, KEY_LANDLIST);
        int count = dicLandList.Count;
        Dictionary<string, object> dicLand = null;
        KingdomData.LandData landData = null;

        for (int i = 0 ; i < count ; i++)
        {
            // The explicit cast throws InvalidCastException for an element that is not a
            // Dictionary<string, object>, and lands from earlier elements stay added to
            // kingdomData.
            dicLand = (Dictionary<string, object>)dicLandList[i];

            landData = new KingdomData.LandData( );

            landData.LandIndex = (GLEnum.KingdomLandIndex)JsonUtil.GetIntValue(dicLand, KEY_LANDID);
            landData.LandType = (GLEnum.KingdomLandType)JsonUtil.GetIntValue(dicLand, KEY_LANDTYPE);
            // This links the land back to the kingdom being rebuilt, so every land refers to the
            // same object that DoJsonDeserialize returns.
            landData.Kingdom = kingdomData;
            landData.UserID = JsonUtil.GetLongValue(dicLand, KEY_USERID);      
            landData.UserNickName = JsonUtil.GetStringValue(dicLand, KEY_USERNICK);
            landData.UserGuildID = JsonUtil.GetLongValue(dicLand, KEY_USERGUILDID);
            landData.UserGuildName = JsonUtil.GetStringValue(dicLand, KEY_USERGUILD);
            landData.UserGuildMarkID = JsonUtil.GetIntValue(dicLand, KEY_USERGUILDMARK);
            landData.UserGuildBankruptcy = JsonUtil.GetIntValue(dicLand, KEY_USERGUILDBANKRUPTCY);
            // UserGuildBuildingType is read here and by no other reader in this class.
            landData.UserGuildBuildingType = JsonUtil.GetIntValue(dicLand, KEY_USERGUILDBUILDINGTYPE);
            landData.ReputationValue = JsonUtil.GetIntValue(dicLand, KEY_REPUVALUE);
            landData.ReputationNameFmID = JsonUtil.GetLongValue(dicLand, KEY_REPUNAME);
            landData.FamilyState = (GLEnum.FamilyState)JsonUtil.GetIntValue(dicLand, KEY_FAMILYSTATE);
            landData.LandNameValue = JsonUtil.GetStringValue(dicLand, KEY_LNAME);      
            landData.TerritoryID = JsonUtil.GetLongValue(dicLand, KEY_TID);
            landData.TerritoryNameValue = JsonUtil.GetStringValue(dicLand, KEY_TNAME);
            landData.LordHeroData = DM.Inst.GetHeroUnitData(JsonUtil.GetIntValue(dicLand, KEY_LORDHEROID, -1));
            landData.OccupyStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dicLand, KEY_OCCUPYSTARTTIME));
            landData.LandState = (GLEnum.KingdomLandState)JsonUtil.GetIntValue(dicLand, KEY_STATE);
            landData.StateStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(dicLand, KEY_STATESTARTTIME));
            landData.StateDurationTime = JsonUtil.GetLongValue(dicLand, KEY_STATEDURATIIONTIME);
            landData.AddrX = JsonUtil.GetIntValue(dicLand, KEY_ADDRX);
            landData.AddrY = JsonUtil.GetIntValue(dicLand, KEY_ADDRY);
            landData.Value1 = JsonUtil.GetIntValue(dicLand, KEY_VALUE1);

            kingdomData.AddLandData( landData);
        }
    }
}

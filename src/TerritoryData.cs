/*
 * Holds the client-side state of one territory: its identity and kingdom placement, line counts,
 * resource stocks and rates, many collections keyed by hero, item or land ID, and listener
 * callbacks for push updates. The six stock properties (gold, food, wood, iron, goods, hero drill)
 * store a base amount, and each setter stamps the current server time beside it. Each getter adds
 * what the matching Get...CalcCount helper returns for the current server time. Production and
 * time rates are built by summing buff, lord-item, hero, item-use and VIP contributions, applied
 * as base × (1 + rate) or (1 − reduction), and some are also scaled by a guild factor. Update
 * drives the timed subsystems in a fixed sequence, while the nested LandData, ArmUnitDrillData and
 * TechResearchData types each keep a start time and duration for one timed job and fire one
 * optional callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public partial class TerritoryData : IArmCorpsData
{
    // 사용자 정보
    private UserInfoData m_UserInfoData = null;

    // 행정 정보
    private ManageInfoData m_ManageInfoData = null;

    // 관할구역 아이디
    private long m_TerritoryID = 0;

    // 이름
    private string m_NameValue;

    // 월드 아이디
    private int m_WorldID = 0;

    // 월드 주소
    private int m_WorldAddress = 0;

    // 국가 아이디
    private long m_KingdomID = 0;

    // 국가 주소
    private long m_KingdomAddress = 0;

    // 국가 세금율
    private float m_KingdomTaxRate = 0f;

    // 국가 공지 사항
    private string m_KingdomNotice;

    // 국가 땅 아이디
    private GLEnum.KingdomLandIndex m_KingdomLandID;

    // 국가 땅 타입
    private GLEnum.KingdomLandType m_KingdomLandType;

    // 국가 땅 X
    private int m_KingdomLandAddrX = 0;

    // 국가 땅 Y
    private int m_KingdomLandAddrY = 0;

    // 국가 땅 상태
    private GLEnum.KingdomLandState m_KingdomLandState = GLEnum.KingdomLandState.Normal;

    // 국가 땅 상태 시작 시간
    private DateTime m_StateStartTime;

    // 국가 땅 상태 지속 시간(초)
    private long m_StateDurationTime = 0L;

    // 건설 라인 수
    private int m_ConstructionLineCount = 0;

    // 징병(교육) 라인 수
    private int m_ArmUnitDrillLineCount = 0;

    // 기술 연구 라인 수
    private int m_TechResearchLineCount = 0;

    // 신전 영웅 무료 갱신 횟수
    private int m_TempleFreeUpdateCount = 0;

    // 물품 보존량
    private int m_GoodsStorageCount = 0;

    // 신병 모집소 보관량
    private int m_HeroDrillStorageCount = 0;

    // 자원 보존량
    private double m_ResStorageCount = 0d;

    // 금량(계산 레벨에서 사용)
    private double m_GoldCount = 0d;

    // 식량량(계산 레벨에서 사용)
    private double m_FoodCount = 0d;

    // 목량(계산 레벨에서 사용)
    private double m_WoodCount = 0d;

    // 철량(계산 레벨에서 사용)
    private double m_IronCount = 0d;

    // 물품량(계산 레벨에서 사용)
    private double m_GoodsCount = 0d;

    // 신병 모집소 보관량(계산 레벨에서 사용)
    private double m_HeroDrillCount = 0d;

    // 시간당 금 획득량
    private double m_GoldCountPerHour = 0d;

    // 시간당 식량 획득량
    private double m_FoodCountPerHour = 0d;

    // 시간당 목재 획득량
    private double m_WoodCountPerHour = 0d;

    // 시간당 철 획득량
    private double m_IronCountPerHour = 0d;

    // 하루당 물품 획득량
    private double m_GoodsCountPerDay = 0d;

    // 하루당 신병 모집 획득량
    private double m_HeroDrillCountPerDay = 0d;

    // 금 계산 기준 시간
    private DateTime m_GoldCountUpdatedTime;

    // 식량 계산 기준 시간
    private DateTime m_FoodCountUpdatedTime;

    // 목재 계산 기준 시간
    private DateTime m_WoodCountUpdatedTime;

    // 철 계산 기준 시간
    private DateTime m_IronCountUpdatedTime;

    // 물품 계산 기준 시간
    private DateTime m_GoodsCountUpdatedTime;

    // 신병 모집소 보관량 계산 기준 시간
    private DateTime m_HeroDrillCountUpdatedTime;

    // 영웅 고용 라인 수
    private int m_HiringHeroLineCount = 0;

    // 거래 횟수 (현재 가능한)
    private int m_TradePossibleCount = 0;

    // 자동 거래 활성화 여부
    private bool m_AutoTradeFlag = false;

    // 교역소에 사용된 거래 금액
    private long m_TotalTradeGoldCount = 0L;

    // [신전] 탐험 수
    private int m_ShrineCount = 0;

    // [도시] 세금 징수 수
    private int m_CityCount = 0;

    // 패밀리 명단 정보 갱신 요청
    private DateTime m_LastReqFamilyTime;

    // 2배 이벤트 초기화 시작 시간
    private DateTime m_DoubleEventFlagResetStartTime;

    // 보물 바꿀 영지 ID
    private long m_AttrTransTerritoryID = 0L;
    /// <summary>
    /// Together with m_AttrTransTerritoryID just above, these four fields hold a hired ID and a
    /// slot ID for a target side and for a trans side; they are plain storage with default zero.
    /// </summary>
    private long m_AttrTargetHiredID = 0L;
    private int m_AttrTargetSlotID = 0;
    private long m_AttrTransHiredID = 0L;
    private int m_AttrTransSlotID = 0;

    // 영주 영웅 고용 아이디
    private long m_LordHeroHiredID = 0L;

    // 영주 인사말
    private string m_LordHeroGreeting;

    // 영주 정보 갱신 시간
    private DateTime m_LordHeroUpdateTime;

    // 땅 데이터 사전
    private Dictionary<GLEnum.TerritoryLandIndex, TerritoryData.LandData> m_LandDataDict;

    // 병사 교육 데이터 사전
    private Dictionary<int, TerritoryData.ArmUnitDrillData> m_ArmUnitDrillDict;

    // 기술 연구 데이터 사전
    private Dictionary<int, TerritoryData.TechResearchData> m_ResearchDataDict;

    // 기술 레벨 사전
    private Dictionary<int, int> m_TechLevelDict;

    // 영웅 회복소 데이터 사전
    private Dictionary<long, TerritoryData.HeroHealingData> m_HealingDataDict;

    // 영지 아이템 사용 데이터 사전
    private Dictionary<long, TerritoryData.ItemUsingData> m_ItemUsingDataDict;

    // 습득하지 않은 영지 아이템 보이지 않게 설정한 데이터 셋
    private HashSet<int> m_ItemHideDataSet;

    // 열어볼 준비가 되지 않은 영지 아이템 셋
    private HashSet<int> m_ItemUnprocDataSet;

    // 영지 소유 영웅 데이터 사전
    private Dictionary<long, TerritoryHeroData> m_HeroDataDict;

    // 영지 영웅 배속 데이터 사전
    private Dictionary<long, DispatchHeroData> m_DispatchDataDict;

    // 배속중인 고용 아이디 데이터 사전
    private Dictionary<long, long> m_DispatchingHiredIDDataDict;

    // 영웅 스킬 해금 알림 데이터 사전
    private Dictionary<long, HeroSkillNotifyData> m_HeroSkillNotifyDataDict;

    // 영웅 탐험 데이터 사전
    private Dictionary<long, HeroShrineExpData> m_HeroShrineExpDataDict;

    // 탐색 지역 데이터 리스트
    private List<ShrineExplorationInfoData> m_ShrineExplorationDataList;
        
    // 병력 데이터
    private ArmCorpsData m_ArmCorpsData;

    // 부상병 데이터
    private ArmCorpsData m_ArmUnitInjuredData;

    // 유닛 통계 데이터
    private ArmUnitTypeData m_TotalArmUnitData;

    // 모든 병과 타입 보유 수 사전
    private Dictionary<int, long> m_TotalArmUnitDataDict;

    // 획득한 아이템 데이터 사전
    private Dictionary<long, TerritoryData.ItemGainedData> m_ItemGainedDataDict;

    // 보관 아이템 데이터 사전
    private Dictionary<long, TerritoryData.ItemStorageData> m_ItemStorageDataDict;

    // 교대할 아이템 데이터 리스트
    private List<HeroTransItemData> m_HeroTransItemDataList;

    // 추천 진급 데이터
    private TerritoryData.PromotionData m_PromotionData;

    // 영웅 리스트
    private List<HeroUnitData> m_TempleHeroList;

    // 영웅 리스트 갱신 시간
    private DateTime m_TempleHeroUpdateTime;

    // 시간 제한 시작 시간
    private DateTime m_RestrictStartTime;
        
    // 영웅 리스트 새로고침 여부
    private bool m_IsTempleHeroNew = false;

    // 영웅 스킬 해금 알림 매니저
    private TerritoryData.HeroSklllNotifyMgr m_HeroSklllNotifyMgr;

    // 이웃 영지 데이터 사전
    private Dictionary<long, KingdomData.NeighborLandData> m_NeighborLandDataDict;

    // 이웃 영지 교역 데이터 사전
    private Dictionary<long, TerritoryData.TradeData> m_NeighborTradeDataDict;

    // 이웃 영지 세율 데이터 사전 
    private Dictionary<long, KingdomData.NeighborTaxLandData> m_NeighborTaxLandDataDict;

    // 국가의 전체 진급 데이터 사전
    private Dictionary<long, KingdomData.TradePromotionData> m_TradePromotionDataDict;

    // 국가의 전체 협회 물품 데이터 사전
    private Dictionary<long, KingdomData.TradeStatusData> m_TradeStatusDataDict;

    // 획득한 아이템 중 열어본 리스트
    private List<long> m_LookedItemGainedIDList;

    #region PushCallBack setting
    // 건설 완료 이벤트 콜백
    private Action m_BuildingCompleteCallBack;
    /// <summary>
    /// Variant of the building-complete listener that receives the LandData involved, so one
    /// handler can tell which land it is called for.
    /// </summary>
    private Action<LandData> m_BuildingCompleteCallBackWithParam;

    // 기술 연구 완료 이벤트 콜백
    private Action m_ResearchCompleteCallBack;
    /// <summary>
    /// Variant of the research-complete listener that receives a TechnologyData argument instead of
    /// no arguments.
    /// </summary>
    private Action<TechnologyData> m_ResearchCompleteCallBackWithParam;

    // 영웅 수 갱신 이벤트 콜백
    private Action m_HeroCountUpdatedCallBack;

    // 병력 수 갱신 이벤트 콜백
    private Action m_ArmUnitCountUpdatedCallBack;

    // 영웅 스탯초기화 이벤트 콜백
    private Action<long> m_HeroStatResetCallBack;

    // 영웅 회복소 데이터 갱신 이벤트 콜백
    private Action m_HeroHealingDataUpdatedCallBack;

    // 영웅 데이터 갱신 이벤트 콜백
    private Action m_HeroDataUpdatedCallBack;

    // 배속 데이터 갱신 이벤트 콜백
    private Action m_DispatchDataUpdatedCallBack;

    // 영주 영웅 정보 갱신 이벤트 콜백
    private Action m_LordHeroUpdatedCallBack;

    // 신전 영웅 정보 갱신 이벤트 콜백
    private Action m_TempleHeroUpdatedCallBack;

    // 새로고침된 신전 정보를 처리하기 위한 콜백
    private Action<HeroUnitData, HeroUnitData> m_TempleHeroChangedCallBack;
    
    // 이웃 영지 정보 갱신 이벤트 콜백
    private Action m_NeighborDataUpdatedCallBack;

    // 이웃 영지 교역 정보 갱신 이벤트 콜백
    private Action m_NeighborTradeDataUpdatedCallBack;

    // 이웃 영지 세율 정보 갱신 이벤트 콜백
    private Action m_NeighborTaxDataUpdatedCallBack;

    // 영지 아이템 사용 정보 갱신 이벤트 콜백
    private Action m_ItemUsingDataUpdatedCallBack;

    // 자원 수 갱신 이벤트 콜백
    private Action m_ResCountUpdatedCallBack;

    // 물품 수 갱신 이벤트 콜백
    private Action m_GoodsCountUpdatedCallBack;

    // 신병 모집 수 갱신 이벤트 콜백
    private Action<long> m_HeroDrillCountUpdatedCallBack;

    // 영지 건물 상태 변경 이벤트 콜백
    private Action m_TerritoryBuildingStatusChangedCallBack;

    // 소유 영웅 아이템 데이터 갱신 이벤트 콜백
    private Action m_HeroItemDataUpdatedCallBack;

    // 탐색 지역 데이터 갱신 이벤트 콜백
    private Action m_ShrineExplorationDataUpdateCallBack;

    // 시간 제한 이벤트 콜백
    private Action m_CanGoingWorldCallBack;

    // 아이템 교환 결과를 받는 콜백
    private Action<bool> m_HeroItemTransResultCallBack;

    // 영지 아이템 구매 활성화 시간 갱신
    private Action m_BuyItemDataCallBack;
    #endregion

    /// <summary>
    /// Builds an empty territory: allocates the keyed collections, sets up the healthy and injured
    /// army data through the two Clear helpers, and creates the skill-notify manager and promotion
    /// data with back-references to this instance. Scalar fields keep their declared defaults (ID
    /// 0, Normal land state, zero counts) until values arrive through the property setters.
    /// </summary>
    public TerritoryData()
    {
        m_LandDataDict = new Dictionary<GLEnum.TerritoryLandIndex, LandData>();
        m_ArmUnitDrillDict = new Dictionary<int, ArmUnitDrillData>();
        m_ResearchDataDict = new Dictionary<int, TechResearchData>();
        m_TechLevelDict = new Dictionary<int, int>();
        m_HealingDataDict = new Dictionary<long, HeroHealingData>();
        m_ItemUsingDataDict = new Dictionary<long, ItemUsingData>();
        m_ItemHideDataSet = new HashSet<int>();
        m_ItemUnprocDataSet = new HashSet<int>();
        m_HeroDataDict = new Dictionary<long, TerritoryHeroData>();
        m_DispatchDataDict = new Dictionary<long, DispatchHeroData>();
        m_DispatchingHiredIDDataDict = new Dictionary<long, long>();
        m_HeroSkillNotifyDataDict = new Dictionary<long, HeroSkillNotifyData>();
        m_HeroShrineExpDataDict = new Dictionary<long, HeroShrineExpData>();
        m_ShrineExplorationDataList = new List<ShrineExplorationInfoData>();
        m_TotalArmUnitDataDict = new Dictionary<int, long>();
        m_ItemGainedDataDict = new Dictionary<long, ItemGainedData>();
        m_ItemStorageDataDict = new Dictionary<long, ItemStorageData>();
        m_HeroTransItemDataList = new List<HeroTransItemData>();
        m_LookedItemGainedIDList = new List<long>();

        // The corps and injured-unit objects are produced by these two calls; the constructor
        // never assigns m_ArmCorpsData or m_ArmUnitInjuredData directly.
        ClearArmCorpsData();
        ClearArmUnitInjuredData();

        // 신전 영웅 무료 갱신 횟수
        m_TempleFreeUpdateCount = 0;

        // 영웅 스킬 알림 매니저
        m_HeroSklllNotifyMgr = new TerritoryData.HeroSklllNotifyMgr();
        // The manager and this territory reference each other; the back-reference is assigned
        // immediately after creation, before any other member can reach the manager.
        m_HeroSklllNotifyMgr.Territory = this;

        // 이웃 영지 데이터
        m_NeighborLandDataDict = new Dictionary<long, KingdomData.NeighborLandData>();

        // 이웃 영지 교역 데이터 
        m_NeighborTradeDataDict = new Dictionary<long, TradeData>();
        
        // 국가 진급 데이터
        m_TradePromotionDataDict = new Dictionary<long, KingdomData.TradePromotionData>();

        // 국가 협회 물품 데이터
        m_TradeStatusDataDict = new Dictionary<long, KingdomData.TradeStatusData>();

        // 이웃 영지 세율 데이터
        m_NeighborTaxLandDataDict = new Dictionary<long, KingdomData.NeighborTaxLandData>();

        // PromotionData must exist before ManageInfoData is ever set, because that setter writes
        // into m_PromotionData.ManageInfoData and would throw a NullReferenceException on a null
        // object.
        m_PromotionData = new TerritoryData.PromotionData();
        m_PromotionData.Territory = this;

        // A null callback field means no listener is registered; the nested types below check
        // their callbacks for null before invoking them.
        m_BuildingCompleteCallBack = null;
        m_BuildingCompleteCallBackWithParam = null;
        m_ResearchCompleteCallBack = null;
        m_ResearchCompleteCallBackWithParam = null;
        m_ArmUnitCountUpdatedCallBack = null;
        m_HeroHealingDataUpdatedCallBack = null;
        m_HeroDataUpdatedCallBack = null;
        m_DispatchDataUpdatedCallBack = null;
        m_LordHeroUpdatedCallBack = null;
        m_TempleHeroUpdatedCallBack = null;
        m_TempleHeroChangedCallBack = null;
        m_NeighborDataUpdatedCallBack = null;
        m_NeighborTradeDataUpdatedCallBack = null;
        m_NeighborTaxDataUpdatedCallBack = null;
        m_ItemUsingDataUpdatedCallBack = null;
        m_ResCountUpdatedCallBack = null;
        m_GoodsCountUpdatedCallBack = null;
        m_HeroHealingDataUpdatedCallBack = null;
        m_TerritoryBuildingStatusChangedCallBack = null;
        m_HeroItemDataUpdatedCallBack = null;
        m_ShrineExplorationDataUpdateCallBack = null;
        m_CanGoingWorldCallBack = null;
        m_HeroItemTransResultCallBack = null;
        m_BuyItemDataCallBack = null;
    }

    /// <summary>
    /// Advances every timed subsystem once per call in a fixed order: land construction, army
    /// drill, research, hero healing, temple state, neighbour trade, item use, then hero shrine
    /// exploration. The caller sets the cadence; this method keeps no timing of its own.
    /// </summary>
    public void Update()
    {
        UpdateLandData();
        UpdateArmUnitDrillData();
        UpdateResearchData();
        UpdateHeroHealingData();
        UpdateTempleState();
        UpdateNeighborTradeData();
        UpdateItemUsingData();
        UpdateHeroShrineExploreData();
    }

    #region Properties
    public UserInfoData UserInfoData
    {
        get
        {
            return m_UserInfoData;
        }
        set
        {
            m_UserInfoData = value;
        }
    }

    public ManageInfoData ManageInfoData
    {
        get
        {
            return m_ManageInfoData;
        }
        set
        {
            m_ManageInfoData = value;
            // Pushes the same reference into the promotion data, so both objects always hold the
            // same ManageInfoData after any assignment through this property.
            m_PromotionData.ManageInfoData = value;
        }
    }

    public long TerritoryID
    {
        get
        {
            return m_TerritoryID;
        }
        set
        {
            m_TerritoryID = value;
        }
    }

    public string NameValue
    {
        get
        {
            return m_NameValue;
        }
        set
        {
            m_NameValue = value;
        }
    }

    public string Name
    {
        get
        {
            // Resolves the raw NameValue through the local string manager's FormatCode to produce
            // display text; there is no setter, so changes go through NameValue.
            return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_NameValue);
        }
    }

    public int WorldID
    {
        get
        {
            return m_WorldID;
        }
        set
        {
            m_WorldID = value;
        }
    }

    public int WorldAddress
    {
        get
        {
            return m_WorldAddress;
        }
        set
        {
            m_WorldAddress = value;
        }
    }

    public long KingdomID
    {
        get
        {
            return m_KingdomID;
        }
        set
        {
            m_KingdomID = value;
        }
    }

    public long KingdomAddress
    {
        get
        {
            return m_KingdomAddress;
        }
        set
        {
            m_KingdomAddress = value;
        }
    }

    public float KingdomTaxRate
    {
        get
        {
            return m_KingdomTaxRate;
        }
        set
        {
            m_KingdomTaxRate = value;
        }
    }

    public string KingdomNotice
    {
        get
        {
            return m_KingdomNotice;
        }
        set
        {
            m_KingdomNotice = value;
        }
    }

    public GLEnum.KingdomLandIndex KingdomLandID
    {
        get
        {
            return m_KingdomLandID;
        }
        set
        {
            m_KingdomLandID = value;
        }
    }

    public GLEnum.KingdomLandType KingdomLandType
    {
        get
        {
            return m_KingdomLandType;
        }
        set
        {
            m_KingdomLandType = value;
        }
    }

    public int KingdomLandAddrX
    {
        get
        {
            return m_KingdomLandAddrX;
        }
        set
        {
            m_KingdomLandAddrX = value;
        }
    }

    public int KingdomLandAddrY
    {
        get
        {
            return m_KingdomLandAddrY;
        }
        set
        {
            m_KingdomLandAddrY = value;
        }
    }

    public GLEnum.KingdomLandState KingdomLandState
    {
        get
        {
            return m_KingdomLandState;
        }
        set
        {
            m_KingdomLandState = value;
        }
    }

    public DateTime StateStartTime
    {
        get
        {
            return m_StateStartTime;
        }
        set
        {
            m_StateStartTime = value;
        }
    }

    public long StateDurationTime
    {
        get
        {
            return m_StateDurationTime;
        }
        set
        {
            m_StateDurationTime = value;
        }
    }

    // 평시 상태 여부
    public bool IsNormalState
    {
        get
        {
            // A land counts as normal when it is Normal, or when its timed state has fully run
            // its duration (progress of 1 or more). A non-active state therefore stops blocking by
            // itself once the time is up, without waiting for a state change from outside.
            return KingdomLandState == GLEnum.KingdomLandState.Normal || GL.Inst.TimeMgr.GetTimeProgressValue(StateStartTime, StateDurationTime) >= 1f;
        }
    }

    // 신전 허브 여부
    public bool IsShrine
    {
        get
        {
            return KingdomLandType == GLEnum.KingdomLandType.Shrine;
        }
    }
    
    // 영지 대표 여부
    public bool IsPrimaryTerritory
    {
        get
        {
            // False while no UserInfoData is attached; otherwise this territory is primary only
            // when its ID equals the user's PrimaryTerritoryID, for example ID 1205 against a
            // PrimaryTerritoryID of 1205.
            return UserInfoData != null && UserInfoData.PrimaryTerritoryID == m_TerritoryID;
        }
    }

    public int ConstructionLineCount
    {
        get
        {
            return m_ConstructionLineCount;
        }
        set
        {
            m_ConstructionLineCount = value;
        }
    }

    public int ArmUnitDrillLineCount
    {
        get
        {
            return m_ArmUnitDrillLineCount;
        }
        set
        {
            m_ArmUnitDrillLineCount = value;
        }
    }

    public int TechResearchLineCount
    {
        get
        {
            return m_TechResearchLineCount;
        }
        set
        {
            m_TechResearchLineCount = value;
        }
    }

    public int TempleFreeUpdateCount
    {
        get
        {
            return m_TempleFreeUpdateCount;
        }
        set
        {
            m_TempleFreeUpdateCount = value;

            // Mirrors the new count into the item-using data under
            // ShopItemType.TempleHeroFreeUpdate, so both places hold the same number after every
            // assignment.
            SetItemUsingDataWithValue(GLEnum.ShopItemType.TempleHeroFreeUpdate, m_TempleFreeUpdateCount);
        }
    }

    // 물품 보존량
    public int TradeGoodsStorageCount
    {
        get
        {
            // Returns the stored base plus UserInfoData.TradeGoodsStoragePlus, while the setter
            // stores only the base: setting 500 with a bonus of 100 reads back as 600.
            // UserInfoData must be assigned first, as it is dereferenced without a check.
            return (m_GoodsStorageCount + m_UserInfoData.TradeGoodsStoragePlus);
        }
        set
        {
            m_GoodsStorageCount = value;
        }
    }

    // 신병 모집소 보관량
    public int HeroDrillStorageCount
    {
        get
        {
            return m_HeroDrillStorageCount;
        }
        set
        {
            m_HeroDrillStorageCount = value;
        }
    }

    // 비밀창고 자원 보관량
    public long SecretStorageCount
    {
        // Secret storage = round(ResSecretRate × ResStorageCount) + ResSecretStorageCount +
        // TradeSecretStorageCount. With a rate of 0.2 and storage of 10,000 the rounded part is
        // 2,000; flat bonuses of 500 and 300 raise it to 2,800. Math.Round rounds halves to even
        // by default, so 2.5 becomes 2.
        get
        {
            // 현재 자원보관소 저장량의 %비율로 비밀창고 수치 계산법
            double CalcedSecretStorageCount = Math.Round(this.GetBuffEffectValue(GLEnum.BuffEffectType.ResSecretRate) * this.m_ResStorageCount);

            // 거기에 추가로 적용되는 비밀창고 증가 버프 합산
            CalcedSecretStorageCount += this.GetBuffEffectValue(GLEnum.BuffEffectType.ResSecretStorageCount); // 자원
            CalcedSecretStorageCount += this.GetBuffEffectValue(GLEnum.BuffEffectType.TradeSecretStorageCount); // 교역품

            // The cast truncates toward zero, so any fraction left by the flat buff values is
            // dropped: 2800.7 becomes 2800.
            return (long)CalcedSecretStorageCount;
        }
    }

    // 보호 자원 보관량
    public long ProtectResStorageCount
    {
        // Same formula as SecretStorageCount except that TradeSecretStorageCount is not added, so
        // only the resource part counts: with the numbers above this gives 2,500 instead of 2,800.
        get
        {
            // 현재 자원보관소 저장량의 %비율로 비밀창고 수치 계산법
            double CalcedSecretStorageCount = Math.Round(this.GetBuffEffectValue(GLEnum.BuffEffectType.ResSecretRate) * this.m_ResStorageCount);

            // 거기에 추가로 적용되는 비밀창고 증가 버프 합산
            CalcedSecretStorageCount += this.GetBuffEffectValue(GLEnum.BuffEffectType.ResSecretStorageCount);

            return (long)CalcedSecretStorageCount;
        }
    }

    public double ResStorageCount
    {
        get
        {
            return m_ResStorageCount;
        }
        set
        {
            m_ResStorageCount = value;
        }
    }

    public double ResStorageCountFromEffectValue
    {
        get
        {
            // Capacity from buffs: ResStorageMaxCount scaled by (1 + IncreasingResStorage), so a
            // max of 10,000 with a 0.1 increase gives 11,000. It is derived on each read and does
            // not touch the stored m_ResStorageCount.
            double nMaxCountEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.ResStorageMaxCount);
            double fIncreasingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResStorage);
            return nMaxCountEffectValue * (1d + fIncreasingRateEffectValue);
        }
    }

    public long UIResStorageCount
    {
        get
        {
            // Display value: floor, clamp at zero, then cast. 12.9 shows as 12, and -3.2 floors to
            // -4 and is clamped to 0, so negative stored values display as zero.
            return (long)System.Math.Max(System.Math.Floor(m_ResStorageCount), 0d);
        }
    }

    // 금 보관량
    public double GoldCount
    {
        get
        {
            // The current gold is the stored base plus what GetGoldCalcCount yields for the
            // current server time, so two reads at different times can differ without any set in
            // between.
            return m_GoldCount + GetGoldCalcCount(GL.Inst.TimeMgr.ServerTime);
        }
        set
        {
            m_GoldCount = value;
            // Stamps m_GoldCountUpdatedTime with the server time on every set, so the base amount
            // and its reference time always change together.
            m_GoldCountUpdatedTime = GL.Inst.TimeMgr.ServerTime;
        }
    }

    public long UIGoldCount
    {
        get
        {
            // Uses the time-adjusted GoldCount, not the raw field, then floors and clamps at zero
            // like the other UI counts.
            return (long)System.Math.Max(System.Math.Floor(GoldCount), 0d);
        }
    }

    // 식량 보관량
    public double FoodCount
    {
        get
        {
            // Same base-plus-accrual scheme as GoldCount, using GetFoodCalcCount against the
            // current server time.
            return m_FoodCount + GetFoodCalcCount(GL.Inst.TimeMgr.ServerTime);
        }
        set
        {
            m_FoodCount = value;
            // Keeps the food base and its reference time paired, as the gold setter does.
            m_FoodCountUpdatedTime = GL.Inst.TimeMgr.ServerTime;
        }
    }

    public long UIFoodCount
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(FoodCount), 0d);
        }
    }

    // 목재 보관량
    public double WoodCount
    {
        get
        {
            // Same base-plus-accrual scheme, using GetWoodCalcCount.
            return m_WoodCount + GetWoodCalcCount(GL.Inst.TimeMgr.ServerTime);
        }
        set
        {
            m_WoodCount = value;
            m_WoodCountUpdatedTime = GL.Inst.TimeMgr.ServerTime;
        }
    }

    public long UIWoodCount
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(WoodCount), 0d);
        }
    }

    // 철 보관량
    public double IronCount
    {
        get
        {
            // Same base-plus-accrual scheme, using GetIronCalcCount.
            return m_IronCount + GetIronCalcCount(GL.Inst.TimeMgr.ServerTime);
        }
        set
        {
            m_IronCount = value;
            m_IronCountUpdatedTime = GL.Inst.TimeMgr.ServerTime;
        }
    }

    public long UIIronCount
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(IronCount), 0d);
        }
    }

    // 물품 보관량
    public double GoodsCount
    {
        get
        {
            // Same base-plus-accrual scheme, using GetGoodsCalcCount; the UI value below floors
            // this time-adjusted total.
            return m_GoodsCount + GetGoodsCalcCount(GL.Inst.TimeMgr.ServerTime);
        }
        set
        {
            m_GoodsCount = value;
            m_GoodsCountUpdatedTime = GL.Inst.TimeMgr.ServerTime;
        }
    }

    public long UIGoodsCount
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(GoodsCount), 0d);
        }
    }

    // 신병 모집소 보관량
    public double HeroDrillCount
    {
        get
        {
            // Same base-plus-accrual scheme, using GetHeroDrillCalcCount and the hero-drill
            // reference time.
            return m_HeroDrillCount + GetHeroDrillCalcCount(GL.Inst.TimeMgr.ServerTime);
        }
        set
        {
            m_HeroDrillCount = value;
            m_HeroDrillCountUpdatedTime = GL.Inst.TimeMgr.ServerTime;
        }
    }

    public long UIHeroDrillCount
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(HeroDrillCount), 0d);
        }
    }

    // 시간당 금 획득량
    public double GoldCountPerHour
    {
        get
        {
            return m_GoldCountPerHour;
        }
        set
        {
            m_GoldCountPerHour = value;
        }
    }

    public long UIGoldCountPerHour
    {
        get
        {
            // Reads the stored rate field, not the buff-derived GoldCountPerHourFromEffectValue;
            // the two values are kept separately and are not reconciled here.
            return (long)System.Math.Max(System.Math.Floor(GoldCountPerHour), 0d);
        }
    }

    public double GoldCountPerHourFromEffectValue
    {
        get
        {
            // Uses the current lord hero from GetLordHero; the overload it calls skips the hero's
            // DomesticIncRate when that hero is null.
            TerritoryHeroData LordHeroData = GetLordHero();
            return GoldCountPerHourFromEffectValueWithHeroData(LordHeroData);
        }
    }

    /// <summary>
    /// Hourly gold: the base sums the gold and all-resource MakeRes values from territory buffs and
    /// lord items; the rate sums the matching Increasing values, the hero's DomesticIncRate, the
    /// IncreasingResGold item-use value, and territory and user VIP IncreasingResCountPerHour.
    /// Result = base × (1 + rate), e.g. base 100 + 50 = 150 with rate 0.2 gives 180. Shrine lands
    /// return 0 before any lookup.
    /// </summary>
    public double GoldCountPerHourFromEffectValueWithHeroData(TerritoryHeroData heroData)
    {
        if (IsShrine == true)
        {
            return 0d;
        }

        double nMakeResAllEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.MakeResGoldPerHour, heroData);
        nMakeResAllEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeResGoldPerHour, heroData);
        nMakeResAllEffectValue += GetBuffEffectValue(GLEnum.BuffEffectType.MakeResAllPerHour, heroData);
        nMakeResAllEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeResAllPerHour, heroData);

        double fIncreasingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResGold, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingResGold, heroData);
        fIncreasingRateEffectValue += GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResAll, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingResAll, heroData);
        if (heroData != null)
        {
            fIncreasingRateEffectValue += heroData.DomesticIncRate;
        }

        fIncreasingRateEffectValue += GetItemUsingCount(GLEnum.ShopItemType.IncreasingResGold, false);
        fIncreasingRateEffectValue += GetVIPBuffEffectValue(GLEnum.VIPBuffEffectType.IncreasingResCountPerHour);
        // UserInfoData is dereferenced here without a null check, so it must be assigned before
        // any per-hour value is computed.
        fIncreasingRateEffectValue += UserInfoData.GetUserVIPBuffEffectValue(GLEnum.VIPBuffEffectType.IncreasingResCountPerHour);

        // A summed rate of 0 leaves the base unchanged; each contribution adds directly to the
        // multiplier, so 0.1 and 0.1 give 1.2, not 1.21.
        return (nMakeResAllEffectValue * (1d + fIncreasingRateEffectValue));
    }

    // 시간당 식량 획득량
    public double FoodCountPerHour
    {
        get
        {
            return m_FoodCountPerHour;
        }
        set
        {
            m_FoodCountPerHour = value;
        }
    }

    public long UIFoodCountPerHour
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(FoodCountPerHour), 0d);
        }
    }

    public double FoodCountPerHourFromEffectValue
    {
        get
        {
            TerritoryHeroData LordHeroData = GetLordHero();
            return FoodCountPerHourFromEffectValueWithHeroData(LordHeroData);
        }
    }

    /// <summary>
    /// Same structure as the gold calculation, with the Food buff types and the IncreasingResFood
    /// item use. The all-resource buffs and the VIP rate are shared, so changing MakeResAllPerHour
    /// or IncreasingResAll moves all four hourly rates together.
    /// </summary>
    public double FoodCountPerHourFromEffectValueWithHeroData(TerritoryHeroData heroData)
    {
        if (IsShrine == true)
        {
            return 0d;
        }

        double nMakeResAllEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.MakeResFoodPerHour, heroData);
        nMakeResAllEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeResFoodPerHour, heroData);
        nMakeResAllEffectValue += GetBuffEffectValue(GLEnum.BuffEffectType.MakeResAllPerHour, heroData);
        nMakeResAllEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeResAllPerHour, heroData);

        double fIncreasingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResFood, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingResFood, heroData);
        fIncreasingRateEffectValue += GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResAll, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingResAll, heroData);
        if (heroData != null)
        {
            fIncreasingRateEffectValue += heroData.DomesticIncRate;
        }

        fIncreasingRateEffectValue += GetItemUsingCount(GLEnum.ShopItemType.IncreasingResFood, false);
        fIncreasingRateEffectValue += GetVIPBuffEffectValue(GLEnum.VIPBuffEffectType.IncreasingResCountPerHour);
        fIncreasingRateEffectValue += UserInfoData.GetUserVIPBuffEffectValue(GLEnum.VIPBuffEffectType.IncreasingResCountPerHour);

        return (nMakeResAllEffectValue * (1d + fIncreasingRateEffectValue));
    }

    // 시간당 목재 획득량
    public double WoodCountPerHour
    {
        get
        {
            return m_WoodCountPerHour;
        }
        set
        {
            m_WoodCountPerHour = value;
        }
    }

    public long UIWoodCountPerHour
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(WoodCountPerHour), 0d);
        }
    }

    public double WoodCountPerHourFromEffectValue
    {
        get
        {
            TerritoryHeroData LordHeroData = GetLordHero();
            return WoodCountPerHourFromEffectValueWithHeroData(LordHeroData);
        }
    }

    /// <summary>
    /// Same structure as the gold calculation, with the Wood buff types and the IncreasingResWood
    /// item use; shrine lands again return 0.
    /// </summary>
    public double WoodCountPerHourFromEffectValueWithHeroData(TerritoryHeroData heroData)
    {
        if (IsShrine == true)
        {
            return 0d;
        }

        double nMakeResAllEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.MakeResWoodPerHour, heroData);
        nMakeResAllEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeResWoodPerHour, heroData);
        nMakeResAllEffectValue += GetBuffEffectValue(GLEnum.BuffEffectType.MakeResAllPerHour, heroData);
        nMakeResAllEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeResAllPerHour, heroData);

        double fIncreasingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResWood, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingResWood, heroData);
        fIncreasingRateEffectValue += GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResAll, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingResAll, heroData);

        if (heroData != null)
        {
            fIncreasingRateEffectValue += heroData.DomesticIncRate;
        }

        fIncreasingRateEffectValue += GetItemUsingCount(GLEnum.ShopItemType.IncreasingResWood, false);
        fIncreasingRateEffectValue += GetVIPBuffEffectValue(GLEnum.VIPBuffEffectType.IncreasingResCountPerHour);
        fIncreasingRateEffectValue += UserInfoData.GetUserVIPBuffEffectValue(GLEnum.VIPBuffEffectType.IncreasingResCountPerHour);

        return (nMakeResAllEffectValue * (1d + fIncreasingRateEffectValue));
    }

    // 시간당 철 획득량
    public double IronCountPerHour
    {
        get
        {
            return m_IronCountPerHour;
        }
        set
        {
            m_IronCountPerHour = value;
        }
    }

    public long UIIronCountPerHour
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(IronCountPerHour), 0d);
        }
    }

    public double IronCountPerHourFromEffectValue
    {
        get
        {
            TerritoryHeroData LordHeroData = GetLordHero();
            return IronCountPerHourFromEffectValueWithHeroData(LordHeroData);
        }
    }

    /// <summary>
    /// Same structure as the gold calculation, with the Iron buff types and the IncreasingResIron
    /// item use; shrine lands again return 0.
    /// </summary>
    public double IronCountPerHourFromEffectValueWithHeroData(TerritoryHeroData heroData)
    {
        if (IsShrine == true)
        {
            return 0d;
        }

        double nMakeResAllEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.MakeResIronPerHour, heroData);
        nMakeResAllEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeResIronPerHour, heroData);
        nMakeResAllEffectValue += GetBuffEffectValue(GLEnum.BuffEffectType.MakeResAllPerHour, heroData);
        nMakeResAllEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeResAllPerHour, heroData);

        double fIncreasingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResIron, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingResIron, heroData);
        fIncreasingRateEffectValue += GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingResAll, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingResAll, heroData);
        if (heroData != null)
        {
            fIncreasingRateEffectValue += heroData.DomesticIncRate;
        }

        fIncreasingRateEffectValue += GetItemUsingCount(GLEnum.ShopItemType.IncreasingResIron, false);
        fIncreasingRateEffectValue += GetVIPBuffEffectValue(GLEnum.VIPBuffEffectType.IncreasingResCountPerHour);
        fIncreasingRateEffectValue += UserInfoData.GetUserVIPBuffEffectValue(GLEnum.VIPBuffEffectType.IncreasingResCountPerHour);

        return (nMakeResAllEffectValue * (1d + fIncreasingRateEffectValue));
    }

    // 하루당 물품 획득량
    public double GoodsCountPerDay
    {
        get
        {
            return m_GoodsCountPerDay;
        }
        set
        {
            m_GoodsCountPerDay = value;
        }
    }

    // 하루당 신병 모집 획득량
    public double HeroDrillCountPerDay
    {
        get
        {
            return m_HeroDrillCountPerDay;
        }
        set
        {
            m_HeroDrillCountPerDay = value;
        }
    }

    public long UIGoodsCountPerDay
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(GoodsCountPerDay), 0d);
        }
    }

    public double GoodsCountPerDayFromEffectValue
    {
        get
        {
            TerritoryHeroData LordHeroData = GetLordHero();
            return GoodsCountPerDayFromEffectValueWithHeroData(LordHeroData);
        }
    }

    /// <summary>
    /// Daily trade goods: the base comes from MakeTradeGoodsPerDay (buffs and lord items), the rate
    /// from IncreasingTradeGoods (buffs, lord items, item use), then the guild factor multiplies
    /// the product. No all-resource, DomesticIncRate or VIP terms apply here. Example: 40 × (1 +
    /// 0.25) × 1.1 = 55.
    /// </summary>
    public double GoodsCountPerDayFromEffectValueWithHeroData(TerritoryHeroData heroData)
    {
        if (IsShrine == true)
        {
            return 0d;
        }

        double nMakeTradegoodsEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.MakeTradeGoodsPerDay, heroData);
        nMakeTradegoodsEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.MakeTradeGoodsPerDay, heroData);

        double fIncreasingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingTradeGoods, heroData);
        fIncreasingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.IncreasingTradeGoods, heroData);
        fIncreasingRateEffectValue += GetItemUsingCount(GLEnum.ShopItemType.IncreasingTradeGoods, false);

        // The guild multiplier scales the whole product, so a factor of 1 leaves the buffed value
        // unchanged and a factor of 0 yields 0.
        return (nMakeTradegoodsEffectValue * (1d + fIncreasingRateEffectValue)) * DM.Inst.GuildData.GetIncreasingTradeGoodsEffectValue;
    }

    public long UIHeroDrillCountPerDay
    {
        get
        {
            return (long)System.Math.Max(System.Math.Floor(HeroDrillCountPerDay), 0d);
        }
    }

    public double HeroDrillCountPerDayFromEffectValue
    {
        get
        {
            double nMakeTradegoodsEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.MakeTradeGoodsPerDay);
            double fIncreasingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.IncreasingTradeGoods);
            return nMakeTradegoodsEffectValue * (1d + fIncreasingRateEffectValue);
        }
    }

    public double BuildingTimeRateFromEffectValue
    {
        get
        {
            // Returns a build-time multiplier from territory buffs alone: a 0.25 reduction gives
            // 0.75. The Total variant below also counts lord items and the guild factor.
            double fReducingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.ReducingBuildingTime);
            return 1d - fReducingRateEffectValue;
        }
    }

    public double ResearchTimeRateFromEffectValue
    {
        get
        {
            // Research-time multiplier from territory buffs alone, e.g. a 0.3 reduction gives 0.7.
            double fReducingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.ReducingResearchTime);
            return 1d - fReducingRateEffectValue;
        }
    }

    public double ArmUnitDrillTimeRateFromEffectValue
    {
        get
        {
            // Adds the ReducingDrillTime item-use value to the buff reduction before subtracting:
            // 0.2 plus 0.1 gives a multiplier of 0.7.
            double fReducingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.ReducingDrillTime);
            fReducingRateEffectValue += GetItemUsingCount(GLEnum.ShopItemType.ReducingDrillTime, false);
            return 1d - fReducingRateEffectValue;
        }
    }

    /// <summary>
    /// Combines territory-buff and lord-item reductions for the given hero, then scales by the
    /// guild factor: (1 − (0.2 + 0.1)) × 0.9 = 0.63.
    /// </summary>
    public double BuildingTimeRateFromTotalEffectValue(TerritoryHeroData heroData)
    {
        double fReducingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.ReducingBuildingTime, heroData);
        fReducingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.ReducingBuildingTime, heroData);

        return (1d - fReducingRateEffectValue) * DM.Inst.GuildData.GetReducingBuildingTimeEffectValue;
    }

    /// <summary>
    /// Same combination as the building variant, using the ReducingResearchTime buffs and the guild
    /// research factor.
    /// </summary>
    public double ResearchTimeRateFromTotalEffectValue(TerritoryHeroData heroData)
    {
        double fReducingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.ReducingResearchTime, heroData);
        fReducingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.ReducingResearchTime, heroData);

        return (1d - fReducingRateEffectValue) * DM.Inst.GuildData.GetReducingResearchTimeEffectValue;
    }

    /// <summary>
    /// The only Total variant that also counts item use, matching
    /// ArmUnitDrillTimeRateFromEffectValue before the guild drill factor is applied.
    /// </summary>
    public double ArmUnitDrillTimeRateFromTotalEffectValue(TerritoryHeroData heroData)
    {
        double fReducingRateEffectValue = GetBuffEffectValue(GLEnum.BuffEffectType.ReducingDrillTime, heroData);
        fReducingRateEffectValue += GetItemUsingCount(GLEnum.ShopItemType.ReducingDrillTime, false);
        fReducingRateEffectValue += GetLordItemBuffEffectValue(GLEnum.BuffEffectType.ReducingDrillTime, heroData);
        return (1d - fReducingRateEffectValue) * DM.Inst.GuildData.GetReducingDrillTimeEffectValue;
    }
    #endregion

    // 땅 데이터
    #region LandData
    public partial class LandData
    {
        // 땅 인덱스
        private GLEnum.TerritoryLandIndex m_LandIndex = GLEnum.TerritoryLandIndex.Land01;

        // 땅 레벨
        private int m_Level = 0;

        // 땅 레벨 최대값
        private int m_MaxLevel = 0;

        // 건설 시작 시간
        private DateTime m_ConstructionStartTime;

        // 건설 소요 시간 (초)
        private long m_ConstructionDurationTime = 0L;

        // 자원 획득 필요한 보관량 연산
        private double m_NeedCalcedCountForAquire = 0f;

        // 보유 영웅 데이터 아이디 리스트
        private List<long> m_HeroDataIDList;

        // 건설 완료 이벤트 콜백
        private Action<LandData> m_CompleteCallBack;

        /// <summary>
        /// Creates a land at the given index with level 0, an empty hero ID list and no completion
        /// listener; level, max level and construction timing are filled in later through the
        /// setters.
        /// </summary>
        public LandData(GLEnum.TerritoryLandIndex landIndex)
        {
            m_LandIndex = landIndex;

            m_HeroDataIDList = new List<long>();

            m_CompleteCallBack = null;
        }
        #region Properties
        public GLEnum.TerritoryLandIndex LandIndex
        {
            get
            {
                return m_LandIndex;
            }
            set
            {
                m_LandIndex = value;
            }
        }

        public int Level
        {
            get
            {
                return m_Level;
            }
            set
            {
                m_Level = value;
            }
        }

        public int MaxLevel
        {
            get
            {
                return m_MaxLevel;
            }
            set
            {
                m_MaxLevel = value;
            }
        }

        // 건설 즉시 완료 가능 여부
        public bool CanQuickClear
        {
            get
            {
                // Looks up the clearing data for the current level and the user table; if either
                // lookup returns null the answer is false. Otherwise quick clear is allowed while
                // the land is below MaxLevel and that level's GoldCost is at most the table's
                // ClearCost, e.g. level 3 of 10 with cost 50 against ClearCost 100 gives true.
                LandClearingData currentLandClearingData = DM.Inst.GetLandClearingData(LandIndex, m_Level);
                if (currentLandClearingData != null)
                {
                    UserInfoTableData userInfoTbData = DM.Inst.GetUserInfoTableData();
                    if (userInfoTbData != null)
                    {
                        return Level < MaxLevel && currentLandClearingData.GoldCost <= userInfoTbData.ClearCost;
                    }
                }
                return false;
            }
        }

        // 이동 필요한 자원 보관량 연산
        public double NeedCalcedCountForAquire
        {
            get
            {
                return m_NeedCalcedCountForAquire;
            }
            set
            {
                m_NeedCalcedCountForAquire = value;
            }
        }

        // 보유 영웅 데이터 아이디 리스트
        public List<long> HeroDataIDList
        {
            get
            {
                return m_HeroDataIDList;
            }
            set
            {
                // Replaces the list reference itself, so a caller still holding the previous list
                // no longer sees this land's IDs.
                m_HeroDataIDList = value;
            }
        }
        #endregion

        // 건설 완료 이벤트 콜백 설정/해제
        public void SetCompleteCallBack(Action<LandData> callBack)
        {
            // Assigns rather than adds, so only one listener is kept and a second call replaces
            // the first.
            m_CompleteCallBack = callBack;
        }

        public void ClearCompleteCallBack()
        {
            m_CompleteCallBack = null;
        }

        // 건설 시작
        public void SetConstruction(DateTime startTime, long durationTime)
        {
            // Records only the timing; Level is not changed here, and the completion callback
            // fires only when ProcessConstructionCompleteEvent is called.
            m_ConstructionStartTime = startTime;
            m_ConstructionDurationTime = durationTime;
        }

        // 건설 진행 시간
        public long CurrentProgressTime
        {
            get
            {
                // When CheckDurationTime returns true, the result is the whole seconds elapsed
                // since the start: a start 240.7 seconds ago gives 240 after truncation. Otherwise
                // the full duration is returned, so the value stops at the duration once the check
                // fails.
                if (GL.Inst.TimeMgr.CheckDurationTime(m_ConstructionStartTime, m_ConstructionDurationTime) == true)
                {
                    return (long)(GL.Inst.TimeMgr.ServerTime - m_ConstructionStartTime).TotalSeconds;
                }
                else
                {
                    return m_ConstructionDurationTime;
                }
            }
        }

        // 건설 시간 진행율
        public float UIProgressValue
        {
            get
            {
                // Delegates to TimeMgr.GetTimeProgressValue with this job's start and duration,
                // the same helper that IsNormalState compares against 1.
                return GL.Inst.TimeMgr.GetTimeProgressValue(m_ConstructionStartTime, m_ConstructionDurationTime);
            }
        }

        public void ProcessConstructionCompleteEvent()
        {
            // Passes this land to the listener so one handler can serve every land; it does
            // nothing when no listener is set.
            if (m_CompleteCallBack != null)
            {
                m_CompleteCallBack(this);
            }
        }
    }
    #endregion

    // 병력 교육(징병) 데이터
    #region ArmUnitDrillData
    public partial class ArmUnitDrillData
    {
        // 병과 타입
        private int m_ArmTypeValue = 0;

        // 교육 수량
        private long m_DrillCount = 0L;

        // 보유 병력수
        private long m_HavingCount = 0L;

        // 교육 수량
        private long m_DrillOthersCount = 0L;

        // 보유 병력수
        private long m_HavingOthersCount = 0L;

        // 교육 시작 시간
        private DateTime m_DrillStartTime;

        // 교육 소요 시간 (초)
        private long m_DrillDurationTime = 0L;

        // 병사 수 갱신 이벤트 콜백
        private Action m_HavingCountUpdatedCallBack;

        public ArmUnitDrillData(int armType)
        {
            // Stores the arm type as an int; ArmTypeValue casts it to and from GLEnum.ArmType on
            // each access.
            m_ArmTypeValue = armType;

            m_HavingCountUpdatedCallBack = null;
        }
        #region Properties
        // 병과 타입
        public GLEnum.ArmType ArmTypeValue
        {
            get
            {
                return (GLEnum.ArmType)m_ArmTypeValue;
            }
            set
            {
                m_ArmTypeValue = (int)value;
            }
        }

        // 교육 수량
        public long DrillCount
        {
            get
            {
                return m_DrillCount;
            }
            set
            {
                m_DrillCount = value;
            }
        }

        // 보유 병력 수
        public long HavingCount
        {
            get
            {
                return m_HavingCount;
            }
            set
            {
                m_HavingCount = value;

                // Every assignment fires the listener, even when the value is unchanged;
                // HavingOthersCount shares the same listener.
                if (m_HavingCountUpdatedCallBack != null)
                {
                    m_HavingCountUpdatedCallBack();
                }
            }
        }

        // 교육 수량
        public long DrillOthersCount
        {
            get
            {
                return m_DrillOthersCount;
            }
            set
            {
                // Unlike the two having counts, changing a drill count fires no listener.
                m_DrillOthersCount = value;
            }
        }

        // 보유 병력 수
        public long HavingOthersCount
        {
            get
            {
                return m_HavingOthersCount;
            }
            set
            {
                m_HavingOthersCount = value;

                // Fires the same listener as HavingCount, so a handler cannot tell which of the
                // two counts changed.
                if (m_HavingCountUpdatedCallBack != null)
                {
                    m_HavingCountUpdatedCallBack();
                }
            }
        }

        // 교육 즉시 완료 가능 여부
        public bool CanQuickClear
        {
            get
            {
                UserInfoTableData userInfoTbData = DM.Inst.GetUserInfoTableData();
                // Needs at least one unit in training and a total of DrillCount × per-unit
                // QuickClearCost within ClearCost: 20 units at 3 each cost 60, allowed under 100.
                // With DrillCount 0 the && short-circuits, so the troop table is not consulted.
                return m_DrillCount > 0L && (m_DrillCount * DM.Inst.GetTroopDrilledData(m_ArmTypeValue).QuickClearCost) <= userInfoTbData.ClearCost;
            }
        }
        #endregion

        // 병사 수 갱신 이벤트 콜백 설정/해제
        public void SetHavingCountUpdatedCallBack(Action callBack)
        {
            // Single listener slot: assigning replaces any earlier callback instead of chaining
            // it.
            m_HavingCountUpdatedCallBack = callBack;
        }

        public void ClearHavingCountUpdatedCallBack()
        {
            m_HavingCountUpdatedCallBack = null;
        }

        // 교육 진행
        public void SetDrill(long count, DateTime startTime, long durationTime)
        {
            // Overwrites any count still in training rather than adding to it; HavingCount stays
            // untouched until SetDrillDone moves the units over.
            m_DrillCount = count;
            m_DrillStartTime = startTime;
            m_DrillDurationTime = durationTime;
        }

        // 교육 시간 진행율
        public float UIProgressValue
        {
            get
            {
                // Progress of the current drill batch, from the same start and duration recorded
                // by SetDrill.
                return GL.Inst.TimeMgr.GetTimeProgressValue(m_DrillStartTime, m_DrillDurationTime);
            }
        }

        public void SetDrillDone()
        {
            // Moves the trained units into the owned count, then clears the queue; zeroing
            // DrillCount first would add nothing. Example: 100 owned and 20 in training become 120
            // and 0, and the HavingCount setter fires the listener once.
            HavingCount += m_DrillCount;
            DrillCount = 0L;
        }
    }
    #endregion

    // 기술 연구 데이터
    #region TechResearchData
    public partial class TechResearchData
    {
        // 기술 인덱스
        private int m_TechIndex = 0;

        // 기술 레벨
        private int m_Level = 0;

        // 기술 레벨 최대값
        private int m_MaxLevel = 0;

        // 연구 시작 시간
        private DateTime m_ResearchStartTime;

        // 연구 소요 시간 (초)
        private long m_ResearchDurationTime = 0L;

        // 기술 연구 완료 이벤트 콜백
        private Action m_CompleteCallBack;
        
        public TechResearchData(int techIndex)
        {
            // Creates a research entry for one technology index at level 0 with no completion
            // listener; levels and timing are set afterwards.
            m_TechIndex = techIndex;

            m_CompleteCallBack = null;
        }
        #region Properties
        public int TechIndex
        {
            get
            {
                return m_TechIndex;
            }
            set
            {
                m_TechIndex = value;
            }
        }

        public int Level
        {
            get
            {
                return m_Level;
            }
            set
            {
                m_Level = value;
            }
        }

        public int MaxLevel
        {
            get
            {
                return m_MaxLevel;
            }
            set
            {
                m_MaxLevel = value;
            }
        }

        // 연구 즉시 완료 가능 여부
        public bool CanQuickClear
        {
            get
            {
                // Looks up the data for Level + 1, unlike LandData, which looks up its current
                // level; null data or a null user table gives false. Example: level 4 of 5 with a
                // next-level cost of 80 against ClearCost 100 gives true.
                TechnologyLevelData currentTechData = DM.Inst.GetTechnologyLevelData((GLEnum.TechnologyType)m_TechIndex, m_Level + 1);
                if (currentTechData != null)
                {
                    UserInfoTableData userInfoTbData = DM.Inst.GetUserInfoTableData();
                    if (userInfoTbData != null)
                    {
                        return Level < MaxLevel && currentTechData.GoldCost <= userInfoTbData.ClearCost;
                    }
                }
                return false;
            }
        }
        #endregion

        // 기술 연구 완료 이벤트 콜백 설정/해제
        public void SetCompleteCallBack(Action callBack)
        {
            // Single listener slot: a later call replaces the earlier callback.
            m_CompleteCallBack = callBack;
        }

        public void ClearCompleteCallBack()
        {
            m_CompleteCallBack = null;
        }

        // 기술 연구 시작
        public void SetResearch(DateTime startTime, long durationTime)
        {
            // Records only the timing; Level is unchanged here, and completion is signalled only
            // through ProcessResearchCompleteEvent.
            m_ResearchStartTime = startTime;
            m_ResearchDurationTime = durationTime;
        }

        public long CurrentProgressTime
        {
            get
            {
                // Same rule as the land timer: elapsed whole seconds while CheckDurationTime
                // returns true, otherwise the full research duration.
                if (GL.Inst.TimeMgr.CheckDurationTime(m_ResearchStartTime, m_ResearchDurationTime) == true)
                {
                    return (long)(GL.Inst.TimeMgr.ServerTime - m_ResearchStartTime).TotalSeconds;
                }
                else
                {
                    return m_ResearchDurationTime;
                }
            }
        }

        // 연구 시간 진행율
        public float UIProgressValue
        {
            get
            {
                // Uses GL.ConvertTimeProgressValue and narrows its result to float, where LandData
                // and ArmUnitDrillData call TimeMgr.GetTimeProgressValue.
                return (float)GL.ConvertTimeProgressValue(m_ResearchStartTime, m_ResearchDurationTime);
            }
        }

        public void ProcessResearchCompleteEvent()
        {
            // Calls the listener without arguments, so a handler shared across research entries
            // must capture which entry it belongs to.
            if (m_CompleteCallBack != null)
            {
                m_CompleteCallBack();
            }
        }
    }
    #endregion
}

/*
 * Holds one lord's profile, territory and army summary as values behind properties. Most
 * properties read and write their own field directly. Three properties are computed on each read.
 * HiringHeroMaxCount adds an item bonus from the current territory reached through DM.Inst.
 * TerritoryName formats the stored raw name through GL.Inst's local string manager.
 * KingdomLandAddress builds a string from the world, kingdom and land IDs. The five army section
 * totals change only through SetArmUnitData, which adds each call's count to its section.
 * ItemUsingData is a nested container for one item-use record.
 */
using System;

//=====================================================================================================================
/**
*	@brief	영주 정보 데이터
*/
//=====================================================================================================================	
public class LordInfoData
{
	private string m_LordName;													//!< 영주명
	private string m_GuildName;													//!< 길드 명
	private long m_RankingID;													//!< 랭킹 ID
	private long m_RankingPoint;												//!< 랭킹 포인트
	private int m_ReputationValue;												//!< 명성치 값
	private int m_ConstructionMaxCount;											//!< 건설대 최대 수
	private int m_TechResearchMaxCount;                                         //!< 연구소 최대 수
	private int m_HiringHeroCurrCount;											//!< 영입 영웅 수
	private int m_HiringHeroLineCount;											//!< 영입 영웅 라인 수
	private int m_KingdomResvilCurrCount;										//!< 현재 보낸 재방문 대기 수 (왕국 부하)
	private int m_KingdomResvilMaxCount;										//!< 왕국 재방문 대기 최대 수
	private int m_KingdomSettleCurrCount;										//!< 현재 보낸 이주 대기 수 (왕국 부하)
	private int m_KingdomSettleMaxCount;										//!< 왕국 이주 대기 최대 수
	private int m_KingdomShrineCurrCount;										//!< 전당 건설 수 (왕국 부하)

	/// <summary>
	/// Raw name value as stored; the readable name comes from TerritoryName, which formats this
	/// value on every read.
	/// </summary>
	private string m_TerritoryNameValue;										//!< 영지명
	private int m_WorldAddress;													//!< 영지 월드 주소
	private long m_KingdomAddress;												//!< 영지 왕국 주소
	private int m_KingdomLandID;												//!< 영지 왕국 랜드 ID
	private long m_TerritoryCurrProsperity;										//!< 영지 현재 번영도
	private int m_TerritoryWallHitPoint;										//!< 영지 성벽 HP
	private int m_TerritoryHeroAllCount;										//!< 영지 주둔 전체 장수
	private int m_TerritoryHeroMovableCount;									//!< 영지 이동 가능 장수

	/// <summary>
	/// The five section totals below are accumulators with getters only: SetArmUnitData adds to
	/// them, and nothing in this class sets them back to zero.
	/// </summary>
	private long m_ArmUnitInfantryCount;										//!< 보병, 장창, 방패병, 도끼병을 합친 보보장방도 섹션의 유닛 수
	private long m_ArmUnitCavalryCount;											//!< 기병, 창기병을 합친 기창 섹션의 유닛 수
	private long m_ArmUnitArcheryCount;											//!< 궁병, 석궁병을 합친 궁병 섹션의 유닛 수
	private long m_ArmUnitWizardryCount;										//!< 격법병 섹션의 유닛 수
	private long m_ArmUnitSiegeUnitCount;										//!< 공성 섹션의 유닛 수

	//-----------------------------------------------------------------------------------------------------------------
	//!< 생성자
	public LordInfoData()
	{
		// Starting every section at zero makes each total the plain sum of the counts later passed
		// to SetArmUnitData.
		m_ArmUnitInfantryCount = 0;
		m_ArmUnitCavalryCount = 0;
		m_ArmUnitArcheryCount = 0;
		m_ArmUnitWizardryCount = 0;
		m_ArmUnitSiegeUnitCount = 0;
	}


	//-----------------------------------------------------------------------------------------------------------------
	//!< 프로퍼티
	public string LordName											{ get { return m_LordName; } set { m_LordName = value; } }
	public string GuildName											{ get { return m_GuildName; } set { m_GuildName = value; } }
	public long RankingID											{ get { return m_RankingID; } set { m_RankingID = value; } }
	public long RankingPoint										{ get { return m_RankingPoint; } set { m_RankingPoint = value; } }
	public int ReputationValue										{ get { return m_ReputationValue; } set { m_ReputationValue = value; } }
	public int ConstructionMaxCount									{ get { return m_ConstructionMaxCount; } set { m_ConstructionMaxCount = value; } }
	public int TechResearchMaxCount									{ get { return m_TechResearchMaxCount; } set { m_TechResearchMaxCount = value; } }
	public int HiringHeroCurrCount									{ get { return m_HiringHeroCurrCount; } set { m_HiringHeroCurrCount = value; } }
	public int HiringHeroLineCount									{ get { return m_HiringHeroLineCount; } set { m_HiringHeroLineCount = value; } }
	/// <summary>
	/// Capacity is the stored line count plus the rounded-down bonus from HiringHeroLineCount items
	/// used in the current territory. For example, 3 lines with an item count of 2.5 gives 3 + 2 =
	/// 5. The value is read fresh from DM.Inst.UserInfoData.CurrTerritoryData on each access, so it
	/// follows whichever territory is current, not a value stored here.
	/// </summary>
	public int HiringHeroMaxCount
    {
        get
        {
            int nMaxCount = m_HiringHeroLineCount;
            // Math.Floor drops the fractional part before the int cast, so 1.9 contributes 1.
            nMaxCount += (int)Math.Floor(DM.Inst.UserInfoData.CurrTerritoryData.GetItemUsingCount(GLEnum.ShopItemType.HiringHeroLineCount, false));
            return nMaxCount;
        }
    }
	public int KingdomResvilCurrCount								{ get { return m_KingdomResvilCurrCount; } set { m_KingdomResvilCurrCount = value; } }
	public int KingdomResvilMaxCount								{ get { return m_KingdomResvilMaxCount; } set { m_KingdomResvilMaxCount = value; } }
	public int KingdomSettleCurrCount								{ get { return m_KingdomSettleCurrCount; } set { m_KingdomSettleCurrCount = value; } }
	public int KingdomSettleMaxCount								{ get { return m_KingdomSettleMaxCount; } set { m_KingdomSettleMaxCount = value; } }
	public int KingdomShrineCurrCount								{ get { return m_KingdomShrineCurrCount; } set { m_KingdomShrineCurrCount = value; } }
	public string TerritoryNameValue								{ get { return m_TerritoryNameValue; } set { m_TerritoryNameValue = value; } }
	/// <summary>
	/// Has no setter. To change the displayed name, assign TerritoryNameValue; the formatting is
	/// applied again on each get.
	/// </summary>
	public string TerritoryName										{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_TerritoryNameValue); } }
	public int WorldAddress											{ get { return m_WorldAddress; } set { m_WorldAddress = value; } }
	public long KingdomAddress										{ get { return m_KingdomAddress; } set { m_KingdomAddress = value; } }
	public int KingdomLandID										{ get { return m_KingdomLandID; } set { m_KingdomLandID = value; } }
	public string KingdomLandAddress
	{ 
		get 
		{
			// Built from the three stored address fields on each read, so all three must be
			// assigned first or the string reflects their defaults.
			return StringUtil.GetKingdomLandAddressString(m_WorldAddress,m_KingdomAddress,m_KingdomLandID);
		} 
	}
	public long TerritoryCurrProsperity								{ get { return m_TerritoryCurrProsperity; } set { m_TerritoryCurrProsperity = value; } }
	public int TerritoryWallHitPoint								{ get { return m_TerritoryWallHitPoint; } set { m_TerritoryWallHitPoint = value; } }
	public int TerritoryHeroAllCount								{ get { return m_TerritoryHeroAllCount; } set { m_TerritoryHeroAllCount = value; } }
	public int TerritoryHeroMovableCount							{ get { return m_TerritoryHeroMovableCount; } set { m_TerritoryHeroMovableCount = value; } }

	/// <summary>
	/// Read-only totals, filled only through SetArmUnitData.
	/// </summary>
	public long ArmUnitInfantryCount								{ get { return m_ArmUnitInfantryCount; } }
	public long ArmUnitCavalryCount									{ get { return m_ArmUnitCavalryCount; } }
	public long ArmUnitArcheryCount									{ get { return m_ArmUnitArcheryCount; } }
	public long ArmUnitWizardryCount								{ get { return m_ArmUnitWizardryCount; } }
	public long ArmUnitSiegeUnitCount	                            { get { return m_ArmUnitSiegeUnitCount; } }

    /**
	 * @brief			부하(UnitForce) 섹션별(Section) 데이터 설정
	 * @param unitType		부하(UnitForce) 종류
	 * @param unitCount	부하(UnitForce) 수
	 */
    public void SetArmUnitData(int unitType, long unitCount)
    {
        // The unit type is mapped to its section through DM.Inst's arm unit data, and the count is
        // added to that section's total. Repeated calls accumulate. Two calls with a
        // cavalry-section type and 50 each leave the Cavalry total at 100, so feeding the same
        // unit list twice doubles every total. A section value outside these five cases changes
        // nothing.
        switch (DM.Inst.GetArmUnitData(unitType).SectionType)
        {
            case GLEnum.ArmSectionType.Infantry: m_ArmUnitInfantryCount += unitCount; break;
            case GLEnum.ArmSectionType.Cavalry: m_ArmUnitCavalryCount += unitCount; break;
            case GLEnum.ArmSectionType.Archery: m_ArmUnitArcheryCount += unitCount; break;
            case GLEnum.ArmSectionType.Wizardry: m_ArmUnitWizardryCount += unitCount; break;
            case GLEnum.ArmSectionType.SiegeUnit: m_ArmUnitSiegeUnitCount += unitCount; break;
        }
    }

	/// <summary>
	/// Plain record of one item use; values are stored as given. ItemCount is a double, so
	/// fractional counts are kept, and UsingStartTime stays an unparsed string.
	/// </summary>
	public class ItemUsingData
	{
		private long m_ItemUsingID;
		private int m_ShopItemID;
		private double m_ItemCount;
		private string m_UsingStartTime;
		private long m_DurationTime;

		public ItemUsingData()
		{

		}

		public long ItemUsingID															{ get { return m_ItemUsingID; } set { m_ItemUsingID = value; } }
		public int ShopItemID															{ get { return m_ShopItemID; } set { m_ShopItemID = value; } }
		public double ItemCount															{ get { return m_ItemCount; } set { m_ItemCount = value; } }
		public string UsingStartTime													{ get { return m_UsingStartTime; } set { m_UsingStartTime = value; } }
		public long DurationTime														{ get { return m_DurationTime; } set { m_DurationTime = value; } }
	};
}

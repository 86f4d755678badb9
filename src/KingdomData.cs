/*
 * Holds one kingdom's header values and the lands on its map, keyed by land index, as get/set
 * state filled in from outside. AddLandData keeps at most one LandData for each index.
 * GetLandDataList returns a new copy of the values, so adding to or removing from the returned
 * list leaves the kingdom unchanged. LandData holds a land's owner, guild, lord hero, state
 * timing, map address and counters, plus two count tables that add to their totals instead of
 * replacing them. NeighborLandData and its subclasses add fields for particular lists and inherit
 * both tables.
 */
using System;
using System.Collections.Generic;

//=====================================================================================================================
// Kingdom header and the lands on its map; KingdomDataSerializer reads and writes it.
//=====================================================================================================================
public class KingdomData
{
	private int							m_WorldID;
	private int							m_WorldAddress;
	private long						m_KingdomID;
	private long						m_KingdomAddress;
	private string						m_NameValue;
	private float						m_KingdomTaxRate;
	private string						m_KingdomNotice;
	private string						m_KingdomMessage;
	private int							m_HellgateBuildingLevel;
	/// <summary>
	/// One LandData for each land index. Within this class it is written only by AddLandData.
	/// </summary>
	private Dictionary<GLEnum.KingdomLandIndex, LandData>	m_LandDataDict	= new Dictionary<GLEnum.KingdomLandIndex, LandData>();

	#region Properties
	public int		WorldID								{ get { return m_WorldID; } set { m_WorldID = value; } }
	public int		WorldAddress						{ get { return m_WorldAddress; } set { m_WorldAddress = value; } }
	public long		KingdomID							{ get { return m_KingdomID; } set { m_KingdomID = value; } }
	public long		KingdomAddress						{ get { return m_KingdomAddress; } set { m_KingdomAddress = value; } }
	public string	NameValue							{ get { return m_NameValue; } set { m_NameValue = value; } }
	public float	KingdomTaxRate						{ get { return m_KingdomTaxRate; } set { m_KingdomTaxRate = value; } }
	public string	KingdomNotice						{ get { return m_KingdomNotice; } set { m_KingdomNotice = value; } }
	public string	KingdomMessage						{ get { return m_KingdomMessage; } set { m_KingdomMessage = value; } }
	public int		HellgateBuildingLevel				{ get { return m_HellgateBuildingLevel; } set { m_HellgateBuildingLevel = value; } }
	#endregion

	/// <summary>
	/// A repeated land index keeps the first land and logs a warning, as the DM tables do.
	/// </summary>
	public void AddLandData(LandData landData)
	{
		// This check comes before Add because Dictionary.Add throws on a duplicate key. The
		// warning takes the place of that exception, and the later land is dropped.
		if (m_LandDataDict.ContainsKey(landData.LandIndex))
		{	GL.Inst.DebugLogWarning("KingdomData::AddLandData(" + landData.LandIndex.ToString() + ") key has already existed!");	return;	}
		m_LandDataDict.Add(landData.LandIndex, landData);
	}
	public List<LandData> GetLandDataList()
	{
		// The list holds the same LandData objects, in the dictionary's enumeration order, which
		// is not sorted by index.
		return new List<LandData>(m_LandDataDict.Values);
	}

	//=================================================================================================================
	// One land (plot) of a kingdom map and the territory on it
	//=================================================================================================================
	#region LandData
	public class LandData
	{
		/// <summary>
		/// This points back to the owning kingdom. AddLandData does not set it, so it stays null
		/// until assigned.
		/// </summary>
		private KingdomData					m_Kingdom;
		/// <summary>
		/// Starts as None and is used as the key by AddLandData, so it must be assigned before the
		/// land is added. Lands left at None share one key, and only the first of them is kept.
		/// </summary>
		private GLEnum.KingdomLandIndex		m_LandIndex				= GLEnum.KingdomLandIndex.None;
		private GLEnum.KingdomLandType		m_LandType;
		private long						m_UserID;
		private string						m_UserNickName;
		private long						m_UserGuildID;
		private string						m_UserGuildName;
		private int							m_UserGuildMarkID;
		private int							m_UserGuildBankruptcy;
		private int							m_UserGuildBuildingType;
		private int							m_ReputationValue;
		private long						m_ReputationNameFmID;
		/// <summary>
		/// Starts as None until a family state is assigned.
		/// </summary>
		private GLEnum.FamilyState			m_FamilyState			= GLEnum.FamilyState.None;
		private string						m_LandNameValue;
		private long						m_TerritoryID;
		private string						m_TerritoryNameValue;
		private long						m_LordHeroHiredID;
		private HeroUnitData				m_LordHeroData;
		/// <summary>
		/// All three DateTime fields start at DateTime.MinValue until assigned.
		/// </summary>
		private DateTime					m_RestrictStartTime;
		private DateTime					m_OccupyStartTime;
		private GLEnum.KingdomLandState		m_LandState;
		private DateTime					m_StateStartTime;
		private long						m_StateDurationTime;
		private int							m_AddrX;
		private int							m_AddrY;
		private int							m_Value1;
		private int							m_BuildingCount;
		private int							m_DrillCount;
		private int							m_TradeCount;
		private int							m_TradePossibleCount;
		private double						m_GoodsCount;
		private int							m_WallHitPoint;
		private int							m_ItemStorageCount;
		private Dictionary<long, long>		m_DispatchedArmUnitDict	= new Dictionary<long, long>();		// hired id -> unit count
		private Dictionary<int, long>		m_ArmUnitCountDict		= new Dictionary<int, long>();		// unit type -> unit count

		#region Properties
		public KingdomData					Kingdom					{ get { return m_Kingdom; } set { m_Kingdom = value; } }
		public GLEnum.KingdomLandIndex		LandIndex				{ get { return m_LandIndex; } set { m_LandIndex = value; } }
		public GLEnum.KingdomLandType		LandType				{ get { return m_LandType; } set { m_LandType = value; } }
		public long							UserID					{ get { return m_UserID; } set { m_UserID = value; } }
		public string						UserNickName			{ get { return m_UserNickName; } set { m_UserNickName = value; } }
		public long							UserGuildID				{ get { return m_UserGuildID; } set { m_UserGuildID = value; } }
		public string						UserGuildName			{ get { return m_UserGuildName; } set { m_UserGuildName = value; } }
		public int							UserGuildMarkID			{ get { return m_UserGuildMarkID; } set { m_UserGuildMarkID = value; } }
		public int							UserGuildBankruptcy		{ get { return m_UserGuildBankruptcy; } set { m_UserGuildBankruptcy = value; } }
		public int							UserGuildBuildingType	{ get { return m_UserGuildBuildingType; } set { m_UserGuildBuildingType = value; } }
		public int							ReputationValue			{ get { return m_ReputationValue; } set { m_ReputationValue = value; } }
		public long							ReputationNameFmID		{ get { return m_ReputationNameFmID; } set { m_ReputationNameFmID = value; } }
		/// <summary>
		/// Resolved from m_ReputationNameFmID through the format code lookup on every read; no text
		/// is cached here.
		/// </summary>
		public string						ReputationName			{ get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_ReputationNameFmID); } }
		public GLEnum.FamilyState			FamilyState				{ get { return m_FamilyState; } set { m_FamilyState = value; } }
		public string						LandNameValue			{ get { return m_LandNameValue; } set { m_LandNameValue = value; } }
		public long							TerritoryID				{ get { return m_TerritoryID; } set { m_TerritoryID = value; } }
		public string						TerritoryNameValue		{ get { return m_TerritoryNameValue; } set { m_TerritoryNameValue = value; } }
		public long							LordHeroHiredID			{ get { return m_LordHeroHiredID; } set { m_LordHeroHiredID = value; } }
		public HeroUnitData					LordHeroData			{ get { return m_LordHeroData; } set { m_LordHeroData = value; } }
		public DateTime						RestrictStartTime		{ get { return m_RestrictStartTime; } set { m_RestrictStartTime = value; } }
		public DateTime						OccupyStartTime			{ get { return m_OccupyStartTime; } set { m_OccupyStartTime = value; } }
		public GLEnum.KingdomLandState		LandState				{ get { return m_LandState; } set { m_LandState = value; } }
		public DateTime						StateStartTime			{ get { return m_StateStartTime; } set { m_StateStartTime = value; } }
		public long							StateDurationTime		{ get { return m_StateDurationTime; } set { m_StateDurationTime = value; } }
		public int							AddrX					{ get { return m_AddrX; } set { m_AddrX = value; } }
		public int							AddrY					{ get { return m_AddrY; } set { m_AddrY = value; } }
		public int							Value1					{ get { return m_Value1; } set { m_Value1 = value; } }
		public int							BuildingCount			{ get { return m_BuildingCount; } set { m_BuildingCount = value; } }
		public int							DrillCount				{ get { return m_DrillCount; } set { m_DrillCount = value; } }
		public int							TradeCount				{ get { return m_TradeCount; } set { m_TradeCount = value; } }
		public int							TradePossibleCount		{ get { return m_TradePossibleCount; } set { m_TradePossibleCount = value; } }
		public double						GoodsCount				{ get { return m_GoodsCount; } set { m_GoodsCount = value; } }
		public int							WallHitPoint			{ get { return m_WallHitPoint; } set { m_WallHitPoint = value; } }
		public int							ItemStorageCount		{ get { return m_ItemStorageCount; } set { m_ItemStorageCount = value; } }
		/// <summary>
		/// True when this land holds the territory the player is in now.
		/// </summary>
		public bool							IsCurrentTerritory		{ get { TerritoryData cTerritoryData = DM.Inst.UserInfoData.CurrTerritoryData; return cTerritoryData != null && cTerritoryData.TerritoryID == m_TerritoryID; } }
		#endregion

		/// <summary>
		/// A hired id seen again adds its count to the one already held.
		/// </summary>
		public void AddDispathedArmUnit(long heroHiredID, long unitCount)
		{
			// TryGetValue leaves count at 0 for an id not seen before, so the first add stores
			// unitCount as it is. Adding 30 and then 20 for one id gives 50, and a negative
			// unitCount lowers the total.
			long count = 0;
			m_DispatchedArmUnitDict.TryGetValue(heroHiredID, out count);
			m_DispatchedArmUnitDict[heroHiredID] = count + unitCount;
		}
		public long GetDispatchedArmUnitCount(long heroHiredID)
		{
			// An unknown hired id reads as 0 instead of throwing.
			long count = 0;
			m_DispatchedArmUnitDict.TryGetValue(heroHiredID, out count);
			return count;
		}
		public void ClearArmUnitList()
		{
			// Empties only the counts by unit type. The dispatched counts in
			// m_DispatchedArmUnitDict stay as they are.
			m_ArmUnitCountDict.Clear();
		}
		public void AddArmUnitCount(int unitType, long unitCount)
		{
			// Adds to the total in the same way as the dispatched table: adding 100 of type 2 to
			// an existing 40 gives 140.
			long count = 0;
			m_ArmUnitCountDict.TryGetValue(unitType, out count);
			m_ArmUnitCountDict[unitType] = count + unitCount;
		}
		public long GetArmUnitCount(int unitType)
		{
			// Types never added, or added before ClearArmUnitList, read as 0.
			long count = 0;
			m_ArmUnitCountDict.TryGetValue(unitType, out count);
			return count;
		}
	}
	#endregion

	//=================================================================================================================
	// Land kinds read for neighbours, family, tax, trade promotion and trade status lists
	//=================================================================================================================
	#region NeighborLandData
	public class NeighborLandData : LandData
	{
		/// <summary>
		/// Extra values for an entry in a neighbour list. Like the base fields, they are set from
		/// outside and this class does not check them.
		/// </summary>
		private int							m_VIPPoint;
		private int							m_PreferPoint;
		private bool						m_ShopItemIncGoldFlag;
		private bool						m_ShopItemAutoTradeFlag;
		private bool						m_PrimaryTerritoryFlag;
		private string						m_LordHeroGreeting;

		public int							VIPPoint				{ get { return m_VIPPoint; } set { m_VIPPoint = value; } }
		public int							PreferPoint				{ get { return m_PreferPoint; } set { m_PreferPoint = value; } }
		public bool							ShopItemIncGoldFlag		{ get { return m_ShopItemIncGoldFlag; } set { m_ShopItemIncGoldFlag = value; } }
		public bool							ShopItemAutoTradeFlag	{ get { return m_ShopItemAutoTradeFlag; } set { m_ShopItemAutoTradeFlag = value; } }
		public bool							PrimaryTerritoryFlag	{ get { return m_PrimaryTerritoryFlag; } set { m_PrimaryTerritoryFlag = value; } }
		public string						LordHeroGreeting		{ get { return m_LordHeroGreeting; } set { m_LordHeroGreeting = value; } }
	}

	/// <summary>
	/// Builds on NeighborLandData, so a family entry also carries the neighbour flags, the lord
	/// hero greeting and both inherited count tables.
	/// </summary>
	public class FamilyData : NeighborLandData
	{
		private int							m_Contribution;
		private long						m_RankingID;
		private int							m_BonusDiaCount;
		private bool						m_IsBeginnerFlag;
		private bool						m_IsReqFamilyFlag;

		public int							Contribution			{ get { return m_Contribution; } set { m_Contribution = value; } }
		public long							RankingID				{ get { return m_RankingID; } set { m_RankingID = value; } }
		public int							BonusDiaCount			{ get { return m_BonusDiaCount; } set { m_BonusDiaCount = value; } }
		public bool							IsBeginnerFlag			{ get { return m_IsBeginnerFlag; } set { m_IsBeginnerFlag = value; } }
		public bool							IsReqFamilyFlag			{ get { return m_IsReqFamilyFlag; } set { m_IsReqFamilyFlag = value; } }
	}

	public class NeighborTaxLandData : NeighborLandData
	{
		/// <summary>
		/// The tax gold amount for this neighbour's land. Its units follow whatever value is
		/// assigned.
		/// </summary>
		private long						m_TaxGoldCount;

		public long							TaxGoldCount			{ get { return m_TaxGoldCount; } set { m_TaxGoldCount = value; } }
	}

	public class TradePromotionData : NeighborLandData
	{
		/// <summary>
		/// Separate from KingdomData.KingdomMessage. This value lives on the land entry and is
		/// never read from or written to the inherited Kingdom reference.
		/// </summary>
		private string						m_KingdomMessage;

		public string						KingdomMessage			{ get { return m_KingdomMessage; } set { m_KingdomMessage = value; } }
	}

	public class TradeStatusData : NeighborLandData
	{
		/// <summary>
		/// The last trade gold amount and the day's trade count for this land. Both stay at 0 until
		/// assigned.
		/// </summary>
		private long						m_LastTradeGoldCount;
		private int							m_DailyTradingCount;

		public long							LastTradeGoldCount		{ get { return m_LastTradeGoldCount; } set { m_LastTradeGoldCount = value; } }
		public int							DailyTradingCount		{ get { return m_DailyTradingCount; } set { m_DailyTradingCount = value; } }
	}
	#endregion
}

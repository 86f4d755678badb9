using System;
using System.Collections.Generic;

//=====================================================================================================================
// The signed-in user: account values, the current territory and the user's kingdom lands (DM.UserInfoData).
//=====================================================================================================================
public class UserInfoData
{
	private long												m_UserID;
	private string												m_NickName;
	private long												m_PrimaryTerritoryID;
	private long												m_DiamondCount;
	private int													m_VIPPoint;
	private int													m_ReputationValue;
	private long												m_ReputationNameFmID;
	private int													m_TradeGoodsStoragePlus;
	private bool												m_IsBeginnerKingdom;
	private DateTime											m_KingdomCrackStartTime;
	private bool												m_KingdomLandTargeted;
	private GLEnum.KingdomLandIndex								m_KingdomLandTarget		= GLEnum.KingdomLandIndex.None;
	private Dictionary<long, UserQuestData>						m_UserQuestDataDict		= new Dictionary<long, UserQuestData>();
	private DateTime											m_AttendanceDate;
	private bool												m_IsAttended;
	private TerritoryData										m_CurrTerritoryData;
	private Dictionary<long, KingdomData.LandData>				m_UserTerrKLandDataDict	= new Dictionary<long, KingdomData.LandData>();
	private Dictionary<GLEnum.QuestRewardType, long>			m_SpecialResDict		= new Dictionary<GLEnum.QuestRewardType, long>();
	private Dictionary<GLEnum.VIPBuffEffectType, double>		m_UserVIPEffectDict		= new Dictionary<GLEnum.VIPBuffEffectType, double>();
	private Dictionary<int, int>								m_BuyShopItemCountDict	= new Dictionary<int, int>();
	private Action												m_UserQuestListUpdatedCallBack;
	private Action												m_UserQuestDataUpdatedCallBack;

	// Special resources and the reply keys that carry them
	private static readonly GLEnum.QuestRewardType[]			SPECIAL_RES_TYPES		= { GLEnum.QuestRewardType.Water, GLEnum.QuestRewardType.Fire, GLEnum.QuestRewardType.Light, GLEnum.QuestRewardType.Wind, GLEnum.QuestRewardType.Earth };

	public UserInfoData()
	{
		CurrTerritoryData										= new TerritoryData();
	}

	#region Properties
	public long						UserID							{ get { return m_UserID; } set { m_UserID = value; } }
	public string					NickName						{ get { return m_NickName; } set { m_NickName = value; } }
	public long						PrimaryTerritoryID				{ get { return m_PrimaryTerritoryID; } set { m_PrimaryTerritoryID = value; } }
	public long						DiamondCount					{ get { return m_DiamondCount; } set { m_DiamondCount = value; } }
	public int						VIPPoint						{ get { return m_VIPPoint; } set { m_VIPPoint = value; } }
	public int						ReputationValue					{ get { return m_ReputationValue; } set { m_ReputationValue = value; } }
	public long						ReputationNameFmID				{ get { return m_ReputationNameFmID; } set { m_ReputationNameFmID = value; } }
	public int						TradeGoodsStoragePlus			{ get { return m_TradeGoodsStoragePlus; } set { m_TradeGoodsStoragePlus = value; } }
	public bool						IsBeginnerKingdom				{ get { return m_IsBeginnerKingdom; } set { m_IsBeginnerKingdom = value; } }
	public DateTime					KingdomCrackStartTime			{ get { return m_KingdomCrackStartTime; } set { m_KingdomCrackStartTime = value; } }
	public bool						KingdomLandTargeted				{ get { return m_KingdomLandTargeted; } set { m_KingdomLandTargeted = value; } }
	public GLEnum.KingdomLandIndex	KingdomLandTarget				{ get { return m_KingdomLandTarget; } set { m_KingdomLandTarget = value; } }
	public Action					UserQuestListUpdatedCallBack	{ get { return m_UserQuestListUpdatedCallBack; } set { m_UserQuestListUpdatedCallBack = value; } }
	public Action					UserQuestDataUpdatedCallBack	{ get { return m_UserQuestDataUpdatedCallBack; } set { m_UserQuestDataUpdatedCallBack = value; } }
	/// <summary>
	/// The territory the user is in; setting it links the territory back to this user.
	/// </summary>
	public TerritoryData			CurrTerritoryData
	{
		get { return m_CurrTerritoryData; }
		set
		{
			m_CurrTerritoryData									= value;
			if (value != null) value.UserInfoData				= this;
		}
	}
	#endregion

	#region User kingdom lands
	public void AddUserTerrKLandData(KingdomData.LandData landData)
	{
		m_UserTerrKLandDataDict[landData.TerritoryID]			= landData;
	}
	/// <summary>
	/// The kingdom land of one of the user's territories, or null.
	/// </summary>
	public KingdomData.LandData GetUserTerrKLandData(long territoryID)
	{
		KingdomData.LandData landData							= null;
		m_UserTerrKLandDataDict.TryGetValue(territoryID, out landData);
		return landData;
	}
	#endregion

	#region Reply readers
	public void ExtractDiaCount(Dictionary<string, object> dataDict)
	{
		m_DiamondCount											= JsonUtil.GetLongValue(dataDict, "DiamondCount");
	}
	public void ExtractVIPPoint(Dictionary<string, object> dataDict)
	{
		m_VIPPoint												= JsonUtil.GetIntValue(dataDict, "VIPPoint");
	}
	public void ExtractReputationData(Dictionary<string, object> dataDict)
	{
		m_ReputationValue										= JsonUtil.GetIntValue(dataDict, "ReputationValue");
		m_ReputationNameFmID									= JsonUtil.GetLongValue(dataDict, "ReputationNameFmID");
	}
	/// <summary>
	/// Reads the element resources (WaterCount, FireCount, LightCount, WindCount, EarthCount).
	/// </summary>
	public void ExtractSpecialRes(Dictionary<string, object> dataDict)
	{
		foreach (GLEnum.QuestRewardType resType in SPECIAL_RES_TYPES)
		{	m_SpecialResDict[resType]							= JsonUtil.GetLongValue(dataDict, resType.ToString() + "Count");	}
	}
	/// <summary>
	/// Replaces the user's VIP buffs with UserVIPEffectList (EffectType, EffectValue).
	/// </summary>
	public void ExtractUserVIPEffectData(Dictionary<string, object> dataDict)
	{
		m_UserVIPEffectDict.Clear();
		foreach (Dictionary<string, object> jEffect in JsonUtil.GetListValue(dataDict, "UserVIPEffectList"))
		{	m_UserVIPEffectDict[(GLEnum.VIPBuffEffectType)JsonUtil.GetIntValue(jEffect, "EffectType")]	= JsonUtil.GetDoubleValue(jEffect, "EffectValue");	}
	}
	/// <summary>
	/// Counts one more purchase of the shop item.
	/// </summary>
	public void ExtractBuyShopItemData(int shopItemID)
	{
		int count												= 0;
		m_BuyShopItemCountDict.TryGetValue(shopItemID, out count);
		m_BuyShopItemCountDict[shopItemID]						= count + 1;
	}
	public int GetBuyShopItemCount(int shopItemID)
	{
		int count												= 0;
		m_BuyShopItemCountDict.TryGetValue(shopItemID, out count);
		return count;
	}
	#endregion

	#region Rules
	public double GetUserVIPBuffEffectValue(GLEnum.VIPBuffEffectType effectType)
	{
		double value											= 0d;
		m_UserVIPEffectDict.TryGetValue(effectType, out value);
		return value;
	}
	/// <summary>
	/// Diamonds that finish a task now: one per started TaskSecondsPerDiamond seconds, e.g. 601 s
	/// at 300 s per diamond costs 3.
	/// </summary>
	public long GetRequiredDiaCount(long remainingSeconds)
	{
		if (remainingSeconds <= 0) return 0;
		return (long)Math.Ceiling(remainingSeconds / (double)DM.Inst.ManageData.TaskSecondsPerDiamond);
	}
	/// <summary>
	/// A new server day resets the attendance; with isShowPopup the login reward message is shown
	/// and the day counts as attended.
	/// </summary>
	public void CheckDailyAttendance(bool isShowPopup = true)
	{
		DateTime today											= GL.Inst.TimeMgr.ServerTime.Date;
		if (m_AttendanceDate != today)
		{	m_AttendanceDate									= today;
			m_IsAttended										= false;
		}
		if (!isShowPopup) return;

		GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.LoginRewardTitle, m_IsAttended ? GLEnum.MessageStringType.LoginRewardCompMessage : GLEnum.MessageStringType.LoginRewardMessage);
		m_IsAttended											= true;
	}
	/// <summary>
	/// Once the daily quest time has passed, sets the next one and tells the quest list to reload.
	/// </summary>
	public void CheckQeustReset()
	{
		if (!DM.Inst.ConfigData.IsReloadQuestData()) return;
		DM.Inst.ConfigData.SetNextQuestDate();
		if (m_UserQuestListUpdatedCallBack != null) m_UserQuestListUpdatedCallBack();
	}
	/// <summary>
	/// Asks the server for the kingdom action list again.
	/// </summary>
	public void KingdomActionDataUpdate()
	{
		GL.Inst.HttpNetMgr.KingdomActionList(KingdomActionListCallBack);
	}
	private void KingdomActionListCallBack(CommonCBData cbData)
	{
		GL.Inst.CheckNTCommonCBData(cbData);
	}
	/// <summary>
	/// Removes the device notifications scheduled for this user.
	/// </summary>
	public void ClearAllNotifyData()
	{
		GL.Inst.NotifyMgr.ClearNotifyData();
	}
	#endregion

	#region User quests
	public void ClearUserQuestData()
	{
		m_UserQuestDataDict.Clear();
	}
	/// <summary>
	/// Keyed by OrderedID; a repeated id replaces the earlier quest.
	/// </summary>
	public void AddUserQuestData(UserQuestData userQuestData)
	{
		m_UserQuestDataDict[userQuestData.OrderedID]			= userQuestData;
	}
	public UserQuestData GetUserQuestData(long orderedID)
	{
		UserQuestData userQuestData								= null;
		m_UserQuestDataDict.TryGetValue(orderedID, out userQuestData);
		return userQuestData;
	}
	public List<UserQuestData> GetUserQuestList()
	{
		return new List<UserQuestData>(m_UserQuestDataDict.Values);
	}
	/// <summary>
	/// The highest mission id among the user's main quests; 0 without one.
	/// </summary>
	public int GetLastMainMissionID()
	{
		int missionID											= 0;
		foreach (UserQuestData userQuestData in m_UserQuestDataDict.Values)
		{
			if (userQuestData.QuestData != null && userQuestData.QuestData.QuestType == GLEnum.QuestType.Main)
			{	missionID										= Math.Max(missionID, userQuestData.MissionID);	}
		}
		return missionID;
	}
	/// <summary>
	/// The user's quests whose stories can be replayed: those finished or waiting for their reward.
	/// </summary>
	public List<UserQuestData> GetUserQuestReplayList()
	{
		List<UserQuestData> questList							= new List<UserQuestData>();
		foreach (UserQuestData userQuestData in m_UserQuestDataDict.Values)
		{
			if (userQuestData.IsFinish || userQuestData.IsReward) questList.Add(userQuestData);
		}
		return questList;
	}
	#endregion
}

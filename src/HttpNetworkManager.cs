/*
 * Each public command builds a request object and passes it to Send. Send prepares the protocol
 * with this manager and the caller's callback, then, unless the protocol settles the request from
 * local data, starts a coroutine that waits for the WWW reply up to the protocol's timeout.
 * Commands that have their own protocol class set that class's fields directly. The others pass a
 * numeric header and alternating key and value arguments, which fill a CommonRequest. Init sets
 * the server addresses and timeouts, and SaveCurrUserInfoData writes a JSON copy of the user's
 * basic info to a file.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Project.Network.Http;

/// <summary>
/// Sends the game's requests to its server: the packet is made by the request's protocol class,
/// turned into JSON, compressed, encrypted and POSTed to ServerUrl by WWW in a coroutine; the reply
/// comes back the inverse way to the protocol's ProcessResponse. Commands without a protocol class
/// of their own go through CommonRequest, their arguments as packet keys.
/// </summary>
[AddComponentMenu("Project/Global/Managers/Network/HttpNetworkManager")]
public class HttpNetworkManager : NetworkManagerBase, IHttpNetworkManager
{
	/// <summary>
	/// Init reads this environment variable, and a non-empty value replaces the default server URL.
	/// </summary>
	private const string SERVER_URL_ENV			= "GAME_SERVER_URL";
	/// <summary>
	/// Init falls back to this when the variable is unset or empty. BundleUrl, ChatServerUrl and
	/// VideoUrl then take the same value.
	/// </summary>
	private const string DEFAULT_SERVER_URL		= "http://127.0.0.1:8080/";
	/// <summary>
	/// In seconds. Init copies it into RequestTimeout.
	/// </summary>
	private const int REQUEST_TIMEOUT			= 30;
	/// <summary>
	/// In seconds. Init copies it into CodeDataRequestTimeout, which is twice the normal request
	/// timeout.
	/// </summary>
	private const int CODEDATA_REQUEST_TIMEOUT	= 60;

	#region Variables
	/// <summary>
	/// Read from ConfigData only when Init runs, so a later change to the config server ID is not
	/// seen until Init runs again.
	/// </summary>
	public int		ServerID		{ get; set; }
	public string	ServerName		{ get; set; }
	/// <summary>
	/// This is an auto-property with no initializer, so it stays null until Init runs.
	/// </summary>
	public string	ServerUrl		{ get; set; }
	public string	BundleUrl		{ get; set; }
	public string	ChatServerUrl	{ get; set; }
	public string	VideoUrl		{ get; set; }
	/// <summary>
	/// Init sets this to 0. Nothing in this class reads it.
	/// </summary>
	public long		BundleMaxSize	{ get; set; }
	/// <summary>
	/// SendRequest itself reads the protocol's RequestTimeout, not these two properties, so they
	/// have effect only through what each protocol takes from the manager it is given.
	/// </summary>
	public int		CodeDataRequestTimeout	{ get; set; }
	public int		RequestTimeout			{ get; set; }
	#endregion Variables

	/// <summary>
	/// Sets every address and limit from scratch, so calling it again discards earlier values, for
	/// example a ServerName set by another caller.
	/// </summary>
	public void Init()
	{
		// Returns null when the variable is not defined, and the IsNullOrEmpty test below covers
		// that case.
		string serverUrl = Environment.GetEnvironmentVariable(SERVER_URL_ENV);

		ServerID				= DM.Inst.ConfigData.ServerID;
		ServerName				= string.Empty;
		// Example: a variable set to an empty string still gives the default, because an empty
		// value counts as unset.
		ServerUrl				= string.IsNullOrEmpty(serverUrl) ? DEFAULT_SERVER_URL : serverUrl;
		// All three addresses copy ServerUrl at this moment. A later change to ServerUrl does not
		// move them.
		BundleUrl				= ServerUrl;
		ChatServerUrl			= ServerUrl;
		VideoUrl				= ServerUrl;
		BundleMaxSize			= 0;
		CodeDataRequestTimeout	= CODEDATA_REQUEST_TIMEOUT;
		RequestTimeout			= REQUEST_TIMEOUT;
	}

	#region Request
	/// <summary>
	/// Shared path for both kinds of request.
	/// </summary>
	private void Send(ProtocolBase protocol, Action<CommonCBData> callBack)
	{
		// Runs before LoadLocalData, so the protocol already holds this manager and the callback
		// on either path that follows.
		protocol.Init(this, callBack);
		// When this returns true, no coroutine starts and nothing goes over the network for this
		// call.
		if (!protocol.LoadLocalData())
		{
			// The coroutine belongs to this MonoBehaviour. If its GameObject is disabled or
			// destroyed, Unity stops the coroutine before it can report a reply or a timeout.
			StartCoroutine(SendRequest(protocol));
		}
	}

	/// <summary>
	/// A CommonRequest; args are key, value pairs.
	/// </summary>
	private void Send(int headerID, Action<CommonCBData> callBack, params object[] args)
	{
		// Builds a fresh request for each call, so no arguments carry over between commands.
		CommonRequest request = new CommonRequest(headerID);
		// Arguments are read in pairs: "TradeID", 5 adds one entry TradeID mapped to 5. No
		// arguments skip the loop and send an empty argument set. An odd count makes args[index +
		// 1] run past the end and throw IndexOutOfRangeException.
		for (int index = 0; index < args.Length; index += 2)
		{
			// Each key must be a string, or the cast throws InvalidCastException. Values are
			// stored as objects without conversion, so enums, DateTime values, lists and
			// dictionaries go in as they are.
			request.m_Args.Add((string)args[index], args[index + 1]);
		}
		// Goes through the same protocol path, so a CommonRequest can also be settled by
		// LoadLocalData without a network call.
		Send(request, callBack);
	}

	/// <summary>
	/// No reply within the protocol's timeout, or a transport error, calls back with a network error.
	/// </summary>
	private IEnumerator SendRequest(ProtocolBase protocol)
	{
		// A null result means the request has no body.
		byte[] requestData = protocol.MakeRequestData();
		// Unity's WWW sends a GET when built with only a URL and a POST when given a body.
		WWW www = (requestData == null) ? new WWW(protocol.RequestUrl) : new WWW(protocol.RequestUrl, requestData);
		// realtimeSinceStartup ignores Time.timeScale, so pausing the game does not stretch the
		// timeout. Example: a request started at 100.0 seconds with a timeout of 30 stops waiting
		// by 130.0.
		float timeoutTime = Time.realtimeSinceStartup + protocol.RequestTimeout;
		while (!www.isDone && Time.realtimeSinceStartup < timeoutTime)
		{
			// Checks once per frame, so the timeout can end up to one frame late.
			yield return null;
		}

		// The checks run in order. An unfinished request counts as a timeout (true) even if it has
		// no error. A finished request with an error counts as a transport failure (false). Only a
		// clean finish passes its bytes on to ProcessReply.
		if (!www.isDone)
			protocol.ProcessNetworkError(true);
		else if (!string.IsNullOrEmpty(www.error))
			protocol.ProcessNetworkError(false);
		else
			protocol.ProcessReply(www.bytes);

		// Runs after whichever branch ran above, which includes releasing a request that was still
		// in progress when it timed out.
		www.Dispose();
	}
	#endregion

	/// <summary>
	/// Keeps the user's own info in the user info file.
	/// </summary>
	public void SaveCurrUserInfoData()
	{
		// Reads the values at call time, so the file holds whatever DM has at the moment of
		// saving.
		UserInfoData userInfoData = DM.Inst.UserInfoData;
		Dictionary<string, object> dataDict = new Dictionary<string, object>();
		// The key strings become the JSON property names written to the file.
		dataDict.Add("UserID", userInfoData.UserID);
		dataDict.Add("NickName", userInfoData.NickName);
		dataDict.Add("PrimaryTerritoryID", userInfoData.PrimaryTerritoryID);
		dataDict.Add("DiamondCount", userInfoData.DiamondCount);
		// The file is keyed by the user ID as text, for example user 42 gives "42". The content is
		// the UTF-8 bytes of the JSON holding the four entries.
		DM.Inst.SaveUserInfoDataToFile(userInfoData.UserID.ToString(), Encoding.UTF8.GetBytes(JsonUtil.Serialize(dataDict)));
	}

	#region IHttpNetworkManager Commands
	/// <summary>
	/// Uses m_Url to point this CommonRequest at the given config server address instead of the
	/// default. The next command does the same with the description server. Neither one carries
	/// arguments.
	/// </summary>
	public void LoadServerConfig(string configServerUrl, Action<CommonCBData> callBack) { Send(new CommonRequest(1000) { m_Url = configServerUrl }, callBack); }
	public void LoadServerDesc(string descServerUrl, Action<CommonCBData> callBack) { Send(new CommonRequest(1001) { m_Url = descServerUrl }, callBack); }
	/// <summary>
	/// LoadLocalLanguage has its own protocol class and takes the address through m_FileUrl rather
	/// than m_Url.
	/// </summary>
	public void LoadLocalLanguage(string langServerUrl, Action<CommonCBData> callBack) { Send(new LoadLocalLanguage() { m_FileUrl = langServerUrl }, callBack); }
	/// <summary>
	/// The SystemLanguage value is passed boxed as the "Lang" argument. How it is written into the
	/// packet depends on the request's serialization.
	/// </summary>
	public void CreateSession(SystemLanguage lang, Action<CommonCBData> callBack) { Send(1003, callBack, "Lang", lang); }
	/// <summary>
	/// Five pairs give five keys. The password travels as an ordinary packet argument next to the
	/// ID.
	/// </summary>
	public void Login(GLEnum.LoginType type, int serverType, string id, string pw, string value, Action<CommonCBData> callBack) { Send(1004, callBack, "Type", type, "ServerType", serverType, "ID", id, "PW", pw, "Value", value); }
	public void CheckSession(Action<CommonCBData> callBack) { Send(new CheckSession(), callBack); }
	public void ServerTime(Action<CommonCBData> callBack) { Send(new ServerTime(), callBack); }
	/// <summary>
	/// GameOptionProfileBaseUI calls this at the end of its leave flow, after the typed validation
	/// word and the last confirmation.
	/// </summary>
	public void DeleteUser(Action<CommonCBData> callBack) { Send(1007, callBack); }
	public void UserInfo(Action<CommonCBData> callBack) { Send(new UserInfo(), callBack); }
	public void ChangeGameIDInfo(string password, string email, Action<CommonCBData> callBack) { Send(1009, callBack, "Password", password, "Email", email); }
	public void CreateAccountID(GLEnum.LoginType type, string id, string token, Action<CommonCBData> callBack) { Send(1010, callBack, "Type", type, "ID", id, "Token", token); }
	public void LoginEventInfo(Action<CommonCBData> callBack) { Send(1011, callBack); }
	public void CustomerMessage(GLEnum.CustomerMessagePopupType customMsgType, string nickName, string email, string title, string contents, string deviceID, Action<CommonCBData> callBack) { Send(1012, callBack, "CustomMsgType", customMsgType, "NickName", nickName, "Email", email, "Title", title, "Contents", contents, "DeviceID", deviceID); }
	public void NewNoticeInfo(Action<CommonCBData> callBack) { Send(1013, callBack); }
	/// <summary>
	/// The hash list is a plain CommonRequest, while each code data table below has its own
	/// protocol class.
	/// </summary>
	public void CodeDataHashList(Action<CommonCBData> callBack) { Send(1100, callBack); }
	/// <summary>
	/// Each code data command sets m_IsPreLoad on its own protocol class and sends no other fields.
	/// </summary>
	public void BuildingCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new BuildingCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void HeroUnitCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new HeroUnitCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void ArmUnitCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new ArmUnitCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void TechCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new TechCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void VisualNovelCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new VisualNovelCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void QuestCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new QuestCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void ShopItemCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new ShopItemCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void BundleInfoCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new BundleInfoCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void ManageInfoCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new ManageInfoCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void VIPInfoCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new VIPInfoCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void GuildCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new GuildCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void FormatCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new FormatCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	public void EventCodeData(Action<CommonCBData> callBack, bool isPreLoad) { Send(new EventCodeData() { m_IsPreLoad = isPreLoad }, callBack); }
	/// <summary>
	/// The territory list is a CommonRequest, but TerritoryInfo on the next line has a protocol
	/// class.
	/// </summary>
	public void TerritoryList(Action<CommonCBData> callBack) { Send(1200, callBack); }
	public void TerritoryInfo(Action<CommonCBData> callBack) { Send(new TerritoryInfo(), callBack); }
	/// <summary>
	/// Setting the current territory uses a protocol class with m_TerritoryID. Setting the primary
	/// territory uses a CommonRequest with a "TerritoryID" key instead.
	/// </summary>
	public void SetCurrentTerritory(long territoryID, Action<CommonCBData> callBack) { Send(new SetCurrentTerritory() { m_TerritoryID = territoryID }, callBack); }
	public void CheckTerrKingdomType(Action<CommonCBData> callBack) { Send(1203, callBack); }
	public void SetPrimaryTerritory(long territoryID, Action<CommonCBData> callBack) { Send(1204, callBack, "TerritoryID", territoryID); }
	public void LordInfo(Action<CommonCBData> callBack) { Send(1205, callBack); }
	public void NotifyInfo(GLEnum.CompleteType notifyType, Action<CommonCBData> callBack) { Send(new NotifyInfo() { m_NotifyType = notifyType }, callBack); }
	public void TerrArmUnitList(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack) { Send(1207, callBack, "KingdomID", kingdomID, "LandID", landID); }
	public void AllTradeInfo(Action<CommonCBData> callBack) { Send(1208, callBack); }
	public void TerritoryCrackList(Action<CommonCBData> callBack) { Send(new TerritoryCrackList(), callBack); }
	/// <summary>
	/// Enum values such as land and building types are passed boxed, the same way as other
	/// CommonRequest arguments.
	/// </summary>
	public void StartConstruction(GLEnum.TerritoryLandIndex landID, GLEnum.BuildingType buildingType, Action<CommonCBData> callBack) { Send(1210, callBack, "LandID", landID, "BuildingType", buildingType); }
	/// <summary>
	/// StartTime and ReqTime identify the construction being changed. Immediate, cancel and reduce
	/// all take the same three values.
	/// </summary>
	public void ImmediateConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(1211, callBack, "LandID", landID, "StartTime", startTime, "ReqTime", reqTime); }
	public void DestroyConstruction(GLEnum.TerritoryLandIndex landID, GLEnum.BuildingType buildingType, Action<CommonCBData> callBack) { Send(1212, callBack, "LandID", landID, "BuildingType", buildingType); }
	/// <summary>
	/// Cancel uses its own protocol class with the same three fields, while the immediate and
	/// reduce commands around it use CommonRequest keys.
	/// </summary>
	public void CancelConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(new CancelConstruction() { m_LandID = landID, m_StartTime = startTime, m_ReqTime = reqTime }, callBack); }
	public void ReduceConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(1214, callBack, "LandID", landID, "StartTime", startTime, "ReqTime", reqTime); }
	/// <summary>
	/// Of the tech commands, start, immediate, cancel and reduce have protocol classes, while
	/// inactivate and downgrade use CommonRequest.
	/// </summary>
	public void StartTechResearch(int techType, Action<CommonCBData> callBack) { Send(new StartTechResearch() { m_TechType = techType }, callBack); }
	public void ImmediateResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(new ImmediateResearch() { m_TechType = techType, m_StartTime = startTime, m_ReqTime = reqTime }, callBack); }
	public void TechInactivate(int techType, Action<CommonCBData> callBack) { Send(1222, callBack, "TechType", techType); }
	public void CancelTechResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(new CancelTechResearch() { m_TechType = techType, m_StartTime = startTime, m_ReqTime = reqTime }, callBack); }
	public void ReduceResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(new ReduceResearch() { m_TechType = techType, m_StartTime = startTime, m_ReqTime = reqTime }, callBack); }
	public void DowngradeTech(int techType, Action<CommonCBData> callBack) { Send(1225, callBack, "TechType", techType); }
	/// <summary>
	/// Drill count is a long. Of the drill commands, only cancel has its own protocol class.
	/// </summary>
	public void StartArmUnitDrill(int unitType, long drillCount, Action<CommonCBData> callBack) { Send(1231, callBack, "UnitType", unitType, "DrillCount", drillCount); }
	public void DeleteArmUnit(GLEnum.ArmUnitDeleteType deleteUnitType, int unitType, long unitCount, Action<CommonCBData> callBack) { Send(1232, callBack, "DeleteUnitType", deleteUnitType, "UnitType", unitType, "UnitCount", unitCount); }
	public void ImmediateDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(1233, callBack, "UnitType", unitType, "StartTime", startTime, "ReqTime", reqTime); }
	public void CancelArmUnitDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(new CancelArmUnitDrill() { m_UnitType = unitType, m_StartTime = startTime, m_ReqTime = reqTime }, callBack); }
	public void ReduceDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack) { Send(1235, callBack, "UnitType", unitType, "StartTime", startTime, "ReqTime", reqTime); }
	public void StartArmUnitHealing(int unitType, long healingCount, Action<CommonCBData> callBack) { Send(1240, callBack, "UnitType", unitType, "HealingCount", healingCount); }
	public void TerritoryLandInfo(GLEnum.TerritoryLandIndex landID, Action<CommonCBData> callBack) { Send(1250, callBack, "LandID", landID); }
	public void TerritoryTechInfo(int techType, Action<CommonCBData> callBack) { Send(1251, callBack, "TechType", techType); }
	public void TerritoryArmUnitInfo(int unitType, Action<CommonCBData> callBack) { Send(1252, callBack, "UnitType", unitType); }
	/// <summary>
	/// The territory hero list has a protocol class. The dispatch list and the full hero list after
	/// it are plain CommonRequests.
	/// </summary>
	public void TerritoryHeroList(Action<CommonCBData> callBack) { Send(new TerritoryHeroList(), callBack); }
	public void TerritoryDispatchList(Action<CommonCBData> callBack) { Send(1254, callBack); }
	public void TerritoryHeroListAll(Action<CommonCBData> callBack) { Send(1255, callBack); }
	public void TempleHeroList(Action<CommonCBData> callBack) { Send(1300, callBack); }
	public void UpdateTempleHeroList(GLEnum.TempleUpdateType updateType, Action<CommonCBData> callBack) { Send(1301, callBack, "UpdateType", updateType); }
	public void HireTempleHero(int heroID, int hireType, Action<CommonCBData> callBack) { Send(1302, callBack, "HeroID", heroID, "HireType", hireType); }
	/// <summary>
	/// Hiring the lord hero uses a protocol class with m_HiredID, unlike the other hire and delete
	/// commands.
	/// </summary>
	public void HireLordHero(long heroHiredID, Action<CommonCBData> callBack) { Send(new HireLordHero() { m_HiredID = heroHiredID }, callBack); }
	public void DeleteTerritoryHero(long heroHiredID, Action<CommonCBData> callBack) { Send(1304, callBack, "HeroHiredID", heroHiredID); }
	public void UnionTerritoryHero(long targetHeroHiredID, long unionHeroHiredID, Action<CommonCBData> callBack) { Send(1305, callBack, "TargetHeroHiredID", targetHeroHiredID, "UnionHeroHiredID", unionHeroHiredID); }
	public void ChangeLordHeroGreeting(string lordHeroGreeting, Action<CommonCBData> callBack) { Send(1306, callBack, "LordHeroGreeting", lordHeroGreeting); }
	public void RewardHeroGradeCollect(int grade, Action<CommonCBData> callBack) { Send(1307, callBack, "Grade", grade); }
	public void ChangeTempleHero(long targetHeroHiredID, Action<CommonCBData> callBack) { Send(1308, callBack, "TargetHeroHiredID", targetHeroHiredID); }
	public void HeroAttributeTransInfo(long targetHiredID, int targetSlotID, long transHiredID, int transSlotID, GLEnum.HeroAttrTransType transType, Action<CommonCBData> callBack) { Send(1309, callBack, "TargetHiredID", targetHiredID, "TargetSlotID", targetSlotID, "TransHiredID", transHiredID, "TransSlotID", transSlotID, "TransType", transType); }
	public void HeroAttributeTransmission(long targetHiredID, int targetSlotID, long transHiredID, int transSlotID, Action<CommonCBData> callBack) { Send(1310, callBack, "TargetHiredID", targetHiredID, "TargetSlotID", targetSlotID, "TransHiredID", transHiredID, "TransSlotID", transSlotID); }
	public void HeroAttributeTransCancel(Action<CommonCBData> callBack) { Send(1311, callBack); }
	/// <summary>
	/// Both dictionaries are passed as single values under their own keys. Their contents are not
	/// split into separate arguments.
	/// </summary>
	public void DeployHeroArmUnitList(long heroHiredID, Dictionary<int, long> armUnitDict, Dictionary<int, long> unsetUnitDict, Action<CommonCBData> callBack) { Send(1312, callBack, "HeroHiredID", heroHiredID, "ArmUnitDict", armUnitDict, "UnsetUnitDict", unsetUnitDict); }
	public void HeroStatReset(long heroHiredID, Action<CommonCBData> callBack) { Send(1313, callBack, "HeroHiredID", heroHiredID); }
	/// <summary>
	/// The key "TargetSloID" is sent exactly as written, so changing its spelling changes the
	/// packet the server receives.
	/// </summary>
	public void HeroSkillTransmission(long targetHiredID, int targetSloID, long transHiredID, int transSlotID, GLEnum.SkillTransPayType payType, Action<CommonCBData> callBack) { Send(1314, callBack, "TargetHiredID", targetHiredID, "TargetSloID", targetSloID, "TransHiredID", transHiredID, "TransSlotID", transSlotID, "PayType", payType); }
	public void ReleaseHeroArmUnit(long heroHiredID, Action<CommonCBData> callBack) { Send(1315, callBack, "HeroHiredID", heroHiredID); }
	public void HeroDrill(long heroHiredID, int heroDrillCount, Action<CommonCBData> callBack) { Send(1316, callBack, "HeroHiredID", heroHiredID, "HeroDrillCount", heroDrillCount); }
	/// <summary>
	/// The whole list is passed as one value. An empty list still sends the key.
	/// </summary>
	public void DeleteHeroSkillNotify(List<long> skillNotifyIDList, Action<CommonCBData> callBack) { Send(1317, callBack, "SkillNotifyIDList", skillNotifyIDList); }
	public void HeroLock(long hiredID, GLEnum.HeroLockType heroLockType, Action<CommonCBData> callBack) { Send(1318, callBack, "HiredID", hiredID, "HeroLockType", heroLockType); }
	public void StartHeroHealing(long heroHiredID, int healType, Action<CommonCBData> callBack) { Send(1319, callBack, "HeroHiredID", heroHiredID, "HealType", healType); }
	public void ImmediateHealing(long heroHealingID, Action<CommonCBData> callBack) { Send(1320, callBack, "HeroHealingID", heroHealingID); }
	public void TerritoryHealingList(Action<CommonCBData> callBack) { Send(1321, callBack); }
	public void TerritoryNeighborList(Action<CommonCBData> callBack) { Send(1400, callBack); }
	public void TerritoryTradeList(Action<CommonCBData> callBack) { Send(1401, callBack); }
	public void RequestTrade(long receiveTerritoryID, Action<CommonCBData> callBack) { Send(1402, callBack, "ReceiveTerritoryID", receiveTerritoryID); }
	public void ReceiveTrade(long tradeID, Action<CommonCBData> callBack) { Send(1403, callBack, "TradeID", tradeID); }
	public void ImmediateTrade(long tradeID, Action<CommonCBData> callBack) { Send(1404, callBack, "TradeID", tradeID); }
	public void CancelTrade(long tradeID, Action<CommonCBData> callBack) { Send(1405, callBack, "TradeID", tradeID); }
	public void QuickSaleTrade(long tradeID, Action<CommonCBData> callBack) { Send(1406, callBack, "TradeID", tradeID); }
	public void TradePromotionList(long index, Action<CommonCBData> callBack) { Send(1407, callBack, "Index", index); }
	public void CollectTradeGoldCount(long tradeGoldCount, Action<CommonCBData> callBack) { Send(1408, callBack, "TradeGoldCount", tradeGoldCount); }
	public void TerrTradeStatusList(Action<CommonCBData> callBack) { Send(1409, callBack); }
	public void TerrAllTrade(Action<CommonCBData> callBack) { Send(1410, callBack); }
	public void TerritoryItemUsingList(Action<CommonCBData> callBack) { Send(1420, callBack); }
	/// <summary>
	/// Each of the three lists is one argument value made of HeroTransItemInfoData entries.
	/// </summary>
	public void HeroItemTransfer(long hiredID, List<HeroTransItemInfoData> storeList, List<HeroTransItemInfoData> itemList, List<HeroTransItemInfoData> invenList, Action<CommonCBData> callBack) { Send(1421, callBack, "HiredID", hiredID, "StoreList", storeList, "ItemList", itemList, "InvenList", invenList); }
	public void HeroItemDelete(long hiredID, int deleteType, Dictionary<long, int> deleteItemDict, Action<CommonCBData> callBack) { Send(1422, callBack, "HiredID", hiredID, "DeleteType", deleteType, "DeleteItemDict", deleteItemDict); }
	/// <summary>
	/// The HeroItemData object itself is passed as a value next to the plain IDs and counts.
	/// </summary>
	public void HeroItemConsume(HeroItemData heroItemData, long hiredID, long itemGainedID, int consumeType, int itemCount, Action<CommonCBData> callBack) { Send(1423, callBack, "HeroItemData", heroItemData, "HiredID", hiredID, "ItemGainedID", itemGainedID, "ConsumeType", consumeType, "ItemCount", itemCount); }
	public void HeroItemEnchant(long hiredID, int enchantType, long itemGainedID, Action<CommonCBData> callBack) { Send(1424, callBack, "HiredID", hiredID, "EnchantType", enchantType, "ItemGainedID", itemGainedID); }
	public void HeroItemBreak(long hiredID, int breakType, List<long> itemGainedIDList, Action<CommonCBData> callBack) { Send(1425, callBack, "HiredID", hiredID, "BreakType", breakType, "ItemGainedIDList", itemGainedIDList); }
	public void HeroItemLook(List<long> itemGainedIDList, Action<CommonCBData> callBack) { Send(1426, callBack, "ItemGainedIDList", itemGainedIDList); }
	public void SetShrineTaxRate(float taxRate, Action<CommonCBData> callBack) { Send(1500, callBack, "TaxRate", taxRate); }
	/// <summary>
	/// The parameter names here are capitalized. The key strings, not the parameter names, decide
	/// what is sent.
	/// </summary>
	public void SetShrineNotice(string Notice, Action<CommonCBData> callBack) { Send(1501, callBack, "Notice", Notice); }
	public void SetShrineMessage(string Message, Action<CommonCBData> callBack) { Send(1502, callBack, "Message", Message); }
	public void ShrineMessageInfo(Action<CommonCBData> callBack) { Send(1503, callBack); }
	public void ShrineMessageDelay(Action<CommonCBData> callBack) { Send(1504, callBack); }
	public void ShrineMessageDelete(Action<CommonCBData> callBack) { Send(1505, callBack); }
	public void ShrineMessageChange(string Message, Action<CommonCBData> callBack) { Send(1506, callBack, "Message", Message); }
	public void ShrineTradeTaxList(Action<CommonCBData> callBack) { Send(1510, callBack); }
	public void ShrineTradeTaxReceive(long taxTerritoryID, Action<CommonCBData> callBack) { Send(1511, callBack, "TaxTerritoryID", taxTerritoryID); }
	public void ShrineQuestList(Action<CommonCBData> callBack) { Send(1520, callBack); }
	public void ShrineQuestProgressOrder(long orderedID, Action<CommonCBData> callBack) { Send(1521, callBack, "OrderedID", orderedID); }
	public void ShrineQuestProgressEnd(long orderedID, Action<CommonCBData> callBack) { Send(1522, callBack, "OrderedID", orderedID); }
	public void ShrineExplorationList(Action<CommonCBData> callBack) { Send(1530, callBack); }
	/// <summary>
	/// The invited user IDs go as one list value, together with the invite type and the exploration
	/// ID.
	/// </summary>
	public void ShrineExplorationInvite(int inviteType, long explorationID, List<long> inviteUserIDList, Action<CommonCBData> callBack) { Send(1531, callBack, "InviteType", inviteType, "ExplorationID", explorationID, "InviteUserIDList", inviteUserIDList); }
	/// <summary>
	/// Two bool flags are passed as separate keys next to the IDs.
	/// </summary>
	public void ShrineExpInvitationApprove(long explorationID, long hiredID, bool isApproveFlag, bool isHeroMasterFlag, Action<CommonCBData> callBack) { Send(1532, callBack, "ExplorationID", explorationID, "HiredID", hiredID, "IsApproveFlag", isApproveFlag, "IsHeroMasterFlag", isHeroMasterFlag); }
	public void ShrineExpMemberDelete(long explorationID, bool shrineOwnerFlag, List<long> hiredIDList, Action<CommonCBData> callBack) { Send(1533, callBack, "ExplorationID", explorationID, "ShrineOwnerFlag", shrineOwnerFlag, "HiredIDList", hiredIDList); }
	public void ShrineExplorationStart(long explorationID, Action<CommonCBData> callBack) { Send(1534, callBack, "ExplorationID", explorationID); }
	public void ShrineExplorationReward(long explorationID, Action<CommonCBData> callBack) { Send(1535, callBack, "ExplorationID", explorationID); }
	public void ShrineExplorationCancel(long explorationID, Action<CommonCBData> callBack) { Send(1536, callBack, "ExplorationID", explorationID); }
	public void KingdomActionList(Action<CommonCBData> callBack) { Send(1650, callBack); }
	public void KingdomActionInfo(long actionID, Action<CommonCBData> callBack) { Send(1651, callBack, "ActionID", actionID); }
	public void KingdomActionCheck(Action<CommonCBData> callBack) { Send(1652, callBack); }
	/// <summary>
	/// The whole ReqData object is the only argument.
	/// </summary>
	public void KingdomActionStart(KingdomActionData.ReqData actionReqData, Action<CommonCBData> callBack) { Send(1660, callBack, "ActionReqData", actionReqData); }
	public void KingdomActionBack(long actionID, Action<CommonCBData> callBack) { Send(1661, callBack, "ActionID", actionID); }
	public void KingdomActionCancel(long actionID, Action<CommonCBData> callBack) { Send(1662, callBack, "ActionID", actionID); }
	public void KingdomShrineCorpsCall(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack) { Send(1663, callBack, "KingdomID", kingdomID, "LandID", landID); }
	public void KingdomActionInactivate(long actionID, Action<CommonCBData> callBack) { Send(1664, callBack, "ActionID", actionID); }
	public void KingdomInfo(long kingdomID, Action<CommonCBData> callBack) { Send(1600, callBack, "KingdomID", kingdomID); }
	/// <summary>
	/// There are two overloads: this one sends one land under "LandID", and the next sends a list
	/// under "LandIDList" with a different header.
	/// </summary>
	public void KingdomLandList(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack) { Send(1601, callBack, "KingdomID", kingdomID, "LandID", landID); }
	public void KingdomLandList(long kingdomID, List<GLEnum.KingdomLandIndex> landIDList, Action<CommonCBData> callBack) { Send(1602, callBack, "KingdomID", kingdomID, "LandIDList", landIDList); }
	/// <summary>
	/// Address lookup uses its own protocol class with the world and kingdom addresses as fields.
	/// </summary>
	public void KingdomAddrInfo(int worldAddress, long kingdomAddress, Action<CommonCBData> callBack) { Send(new KingdomAddrInfo() { m_WorldAddress = worldAddress, m_KingdomAddress = kingdomAddress }, callBack); }
	public void KingdomLandVilInfo(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack) { Send(1604, callBack, "KingdomID", kingdomID, "LandID", landID); }
	public void KingdomVilHarvest(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack) { Send(1605, callBack, "KingdomID", kingdomID, "LandID", landID); }
	/// <summary>
	/// Only the TerritoryID of vilTerritoryData is sent. A null vilTerritoryData throws
	/// NullReferenceException while the arguments are built, before Send runs.
	/// </summary>
	public void KingdomVilRecruit(long kingdomID, GLEnum.KingdomLandIndex landID, int unitType, long unitCount, TerritoryData vilTerritoryData, Action<CommonCBData> callBack) { Send(1606, callBack, "KingdomID", kingdomID, "LandID", landID, "UnitType", unitType, "UnitCount", unitCount, "VilTerritoryID", vilTerritoryData.TerritoryID); }
	public void KingdomVilAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack) { Send(1607, callBack, "KingdomID", kingdomID, "LandID", landID); }
	public void KingdomTerrAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack) { Send(1608, callBack, "KingdomID", kingdomID, "LandID", landID); }
	public void KingdomShrineAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack) { Send(1609, callBack, "KingdomID", kingdomID, "LandID", landID); }
	public void KingdomShrineActReset(Action<CommonCBData> callBack) { Send(1610, callBack); }
	public void KingdomSettleActReset(Action<CommonCBData> callBack) { Send(1611, callBack); }
	public void DispatchedHeroCapture(long ActionID, long HiredID, Action<CommonCBData> callBack) { Send(1612, callBack, "ActionID", ActionID, "HiredID", HiredID); }
	public void DispatchedHeroCaptureInfo(long ActionID, long HiredID, Action<CommonCBData> callBack) { Send(1613, callBack, "ActionID", ActionID, "HiredID", HiredID); }
	/// <summary>
	/// Paging is passed as count per page plus page index. The next command does the same but looks
	/// up by world address instead of world ID.
	/// </summary>
	public void WorldKingdomList(int worldID, int countPerPage, long pageIndex, Action<CommonCBData> callBack) { Send(1614, callBack, "WorldID", worldID, "CountPerPage", countPerPage, "PageIndex", pageIndex); }
	public void WorldAddrKingdomList(int worldAddress, int countPerPage, long pageIndex, Action<CommonCBData> callBack) { Send(1615, callBack, "WorldAddress", worldAddress, "CountPerPage", countPerPage, "PageIndex", pageIndex); }
	/// <summary>
	/// The list, progress and end commands have quest protocol classes, while info and count use
	/// CommonRequest.
	/// </summary>
	public void QuestList(Action<CommonCBData> callBack) { Send(new QuestList(), callBack); }
	public void QuestInfo(long orderedID, Action<CommonCBData> callBack) { Send(1701, callBack, "OrderedID", orderedID); }
	public void QuestCount(Action<CommonCBData> callBack) { Send(1702, callBack); }
	public void QuestProgressOrder(long orderedID, GLEnum.QuestProgressType progressType, Action<CommonCBData> callBack) { Send(new QuestProgressOrder() { m_OrderedID = orderedID, m_ProgressType = progressType }, callBack); }
	public void QuestProgressEnd(long orderedID, Action<CommonCBData> callBack) { Send(new QuestProgressEnd() { m_OrderedID = orderedID }, callBack); }
	public void VisualNovelLogList(int visualNovelID, Action<CommonCBData> callBack) { Send(new VisualNovelLogList() { m_VisualNovelID = visualNovelID }, callBack); }
	public void VisualNovelSceneDataList(int visualNovelID, Action<CommonCBData> callBack) { Send(1711, callBack, "VisualNovelID", visualNovelID); }
	public void VisualNovelSceneLog(int visualNovelSceneID, int branchNodeID, Action<CommonCBData> callBack) { Send(1712, callBack, "VisualNovelSceneID", visualNovelSceneID, "BranchNodeID", branchNodeID); }
	public void VNChangeNickName(int visualNovelSceneID, string nickName, Action<CommonCBData> callBack) { Send(1713, callBack, "VisualNovelSceneID", visualNovelSceneID, "NickName", nickName); }
	public void VNChangeTerrName(int visualNovelSceneID, string territoryName, Action<CommonCBData> callBack) { Send(1714, callBack, "VisualNovelSceneID", visualNovelSceneID, "TerritoryName", territoryName); }
	/// <summary>
	/// All four purchase values are set as fields on the BuyShopItem protocol.
	/// </summary>
	public void BuyShopItem(int itemID, long territoryID, string stringValue, int extensionCount, Action<CommonCBData> callBack) { Send(new BuyShopItem() { m_ShopItemID = itemID, m_TerritoryID = territoryID, m_StringValue = stringValue, m_ExtensionCount = extensionCount }, callBack); }
	public void BuyShopItemList(List<int> itemIDList, Action<CommonCBData> callBack) { Send(new BuyShopItemList() { m_ItemIDList = itemIDList }, callBack); }
	public void BuyShopItemPackage(int itemID, Action<CommonCBData> callBack) { Send(new BuyShopItemPackage() { m_ItemID = itemID }, callBack); }
	public void BuyShopHeroItem(int itemID, Action<CommonCBData> callBack) { Send(new BuyShopHeroItem() { m_ItemID = itemID }, callBack); }
	/// <summary>
	/// Asks the server for an in-app payload for the item. It is a plain CommonRequest with a
	/// single "ItemID" key.
	/// </summary>
	public void InAppPayload(int itemID, Action<CommonCBData> callBack) { Send(1810, callBack, "ItemID", itemID); }
	/// <summary>
	/// Each store purchase has its own protocol class holding that platform's purchase object.
	/// </summary>
	public void BuyGoogleInAppItem(Prime31.GooglePurchase googlePurchase, Action<CommonCBData> callBack) { Send(new BuyGoogleInAppItem() { m_GooglePurchase = googlePurchase }, callBack); }
	/// <summary>
	/// This overload carries the response and verify receipt. The next one carries only the
	/// product, in a separate field of the same protocol class.
	/// </summary>
	public void BuyOneInAppItem(IapResponse.Response onePurchase, IapVerifyReceipt.VerifyReceipt verifyReceipt, Action<CommonCBData> callBack) { Send(new BuyOneInAppItem() { m_OnePurchase = onePurchase, m_OneVerifyReceipt = verifyReceipt }, callBack); }
	public void BuyOneInAppItem(IapResponse.Product onePurchase, Action<CommonCBData> callBack) { Send(new BuyOneInAppItem() { m_OneProduct = onePurchase }, callBack); }
	public void BuyAppleInAppItem(Prime31.StoreKitTransaction transactionData, string developerPayload, Action<CommonCBData> callBack) { Send(new BuyAppleInAppItem() { m_TransactionData = transactionData, m_DeveloperPayload = developerPayload }, callBack); }
	/// <summary>
	/// GameroomFacebookInAppManager only calls its failure callback, so it never produces purchase
	/// data for this command.
	/// </summary>
	public void BuyFacebookInAppItem(FBIapData.IPurchaseData purchaseData, Action<CommonCBData> callBack) { Send(new BuyFacebookInAppItem() { m_PurchaseData = purchaseData }, callBack); }
	public void BuyAmazonInAppItem(AmazonIapData purchaseData, Action<CommonCBData> callBack) { Send(new BuyAmazonInAppItem() { m_AmazonPurchase = purchaseData }, callBack); }
	/// <summary>
	/// Comment pages are chosen by hero ID and page index.
	/// </summary>
	public void HeroCommentList(int heroID, long pageIndex, Action<CommonCBData> callBack) { Send(1900, callBack, "HeroID", heroID, "PageIndex", pageIndex); }
	public void HeroComment(int heroID, string contents, Action<CommonCBData> callBack) { Send(1901, callBack, "HeroID", heroID, "Contents", contents); }
	public void HeroCommentDelete(long commentID, Action<CommonCBData> callBack) { Send(1902, callBack, "CommentID", commentID); }
	public void HeroCommentAction(long commentID, GLEnum.HeroCommentActionType actionType, Action<CommonCBData> callBack) { Send(1903, callBack, "CommentID", commentID, "ActionType", actionType); }
	public void UserRankingList(GLEnum.RankingType rankingType, long pageIndex, Action<CommonCBData> callBack) { Send(1910, callBack, "RankingType", rankingType, "PageIndex", pageIndex); }
	/// <summary>
	/// The Facebook ID is sent as a long value under "FacebookID".
	/// </summary>
	public void FBLogin(long facebookID, Action<CommonCBData> callBack) { Send(1920, callBack, "FacebookID", facebookID); }
	public void FBInviteFriends(long requestID, List<long> inviteeIDList, Action<CommonCBData> callBack) { Send(1921, callBack, "RequestID", requestID, "InviteeIDList", inviteeIDList); }
	public void FBInvitationList(Action<CommonCBData> callBack) { Send(1922, callBack); }
	/// <summary>
	/// The boast reward has its own protocol class with the boast ID and the condition value.
	/// </summary>
	public void FBBoastRewardReceive(int fbBoastID, long conditionValue, Action<CommonCBData> callBack) { Send(new FBBoastRewardReceive() { m_FBBoastID = fbBoastID, m_ConditionValue = conditionValue }, callBack); }
	public void KakaoInvitationList(Action<CommonCBData> callBack) { Send(1930, callBack); }
	public void KakaoInviteFriends(List<string> inviteFriendIDList, List<string> inviteBlockFriendIDList, List<string> inviteAlreadyFriendIDList, Action<CommonCBData> callBack) { Send(1931, callBack, "InviteFriendIDList", inviteFriendIDList, "InviteBlockFriendIDList", inviteBlockFriendIDList, "InviteAlreadyFriendIDList", inviteAlreadyFriendIDList); }
	public void AdvertisementRewardInfo(Action<CommonCBData> callBack) { Send(1940, callBack); }
	public void AdvertisementRewardReceive(Action<CommonCBData> callBack) { Send(1941, callBack); }
	public void MessageCount(Action<CommonCBData> callBack) { Send(1950, callBack); }
	/// <summary>
	/// Both message type enums are sent together with the page index.
	/// </summary>
	public void MessageList(long pageIndex, GLEnum.MessageGroupType messageGroupType, GLEnum.NormalMessageType normalMessageType, Action<CommonCBData> callBack) { Send(1951, callBack, "PageIndex", pageIndex, "MessageGroupType", messageGroupType, "NormalMessageType", normalMessageType); }
	public void MessageDetailInfo(long messageID, int messageKeepFlag, Action<CommonCBData> callBack) { Send(1952, callBack, "MessageID", messageID, "MessageKeepFlag", messageKeepFlag); }
	public void MessageGift(long messageID, int messageKeepFlag, Action<CommonCBData> callBack) { Send(1953, callBack, "MessageID", messageID, "MessageKeepFlag", messageKeepFlag); }
	public void MessageGiftResell(long messageID, int messageKeepFlag, Action<CommonCBData> callBack) { Send(1954, callBack, "MessageID", messageID, "MessageKeepFlag", messageKeepFlag); }
	/// <summary>
	/// The battle log uses its own protocol class, while the other message commands here use
	/// CommonRequest.
	/// </summary>
	public void MessageBattleLogInfo(long logID, int messageKeepFlag, GLEnum.BattleResultType result, Action<CommonCBData> callBack) { Send(new MessageBattleLogInfo() { m_LogID = logID, m_MessageKeepFlag = messageKeepFlag, m_Result = result }, callBack); }
	public void MessageSend(string targetNickName, string title, string contents, Action<CommonCBData> callBack) { Send(1956, callBack, "TargetNickName", targetNickName, "Title", title, "Contents", contents); }
	/// <summary>
	/// The IDs go as one list value together with the keep flag.
	/// </summary>
	public void MessageDelete(List<long> messageIDList, int messageKeepFlag, Action<CommonCBData> callBack) { Send(1957, callBack, "MessageIDList", messageIDList, "MessageKeepFlag", messageKeepFlag); }
	public void MessageKeepList(Action<CommonCBData> callBack) { Send(1958, callBack); }
	public void MessageKeep(long messageID, Action<CommonCBData> callBack) { Send(1959, callBack, "MessageID", messageID); }
	public void MessageForwarding(int targetType, string targetValue, long messageID, int messageKeepFlag, Action<CommonCBData> callBack) { Send(1960, callBack, "TargetType", targetType, "TargetValue", targetValue, "MessageID", messageID, "MessageKeepFlag", messageKeepFlag); }
	public void GuildList(long pageIndex, Action<CommonCBData> callBack) { Send(2000, callBack, "PageIndex", pageIndex); }
	public void MyGuildInfo(Action<CommonCBData> callBack) { Send(2001, callBack); }
	public void GuildSearchList(string guildName, Action<CommonCBData> callBack) { Send(2002, callBack, "GuildName", guildName); }
	public void GuildMemberList(long pageIndex, Action<CommonCBData> callBack) { Send(2003, callBack, "PageIndex", pageIndex); }
	public void GuildMemberMgrList(long pageIndex, Action<CommonCBData> callBack) { Send(2004, callBack, "PageIndex", pageIndex); }
	public void GuildRequestList(long pageIndex, Action<CommonCBData> callBack) { Send(2005, callBack, "PageIndex", pageIndex); }
	public void GuildInvitationList(long pageIndex, Action<CommonCBData> callBack) { Send(2006, callBack, "PageIndex", pageIndex); }
	public void GuildInfo(long guildID, Action<CommonCBData> callBack) { Send(2007, callBack, "GuildID", guildID); }
	public void GuildBuildingList(Action<CommonCBData> callBack) { Send(2008, callBack); }
	public void GuildBlockUserList(Action<CommonCBData> callBack) { Send(2009, callBack); }
	/// <summary>
	/// IsSlave is passed as a bool value next to the guild ID.
	/// </summary>
	public void GuildDiplomacyList(long guildID, bool isSlave, Action<CommonCBData> callBack) { Send(2010, callBack, "GuildID", guildID, "IsSlave", isSlave); }
	public void GuildDiplomacyReqList(Action<CommonCBData> callBack) { Send(2011, callBack); }
	/// <summary>
	/// The two guild IDs go under "SGuildID" and "DGuildID". GuildChooseAlliance below uses the
	/// same pair of keys.
	/// </summary>
	public void GuildAllianceInfo(long sGuildID, long dGuildID, Action<CommonCBData> callBack) { Send(2012, callBack, "SGuildID", sGuildID, "DGuildID", dGuildID); }
	public void GuildTradeTaxList(Action<CommonCBData> callBack) { Send(2013, callBack); }
	public void GuildStartConstruction(int buildingType, int buildingCount, Action<CommonCBData> callBack) { Send(2014, callBack, "BuildingType", buildingType, "BuildingCount", buildingCount); }
	public void GuildImmediateConst(int buildingType, Action<CommonCBData> callBack) { Send(2015, callBack, "BuildingType", buildingType); }
	public void GuildBuildingActivate(int buildingType, Action<CommonCBData> callBack) { Send(2016, callBack, "BuildingType", buildingType); }
	public void GuildActiveBuildingReset(Action<CommonCBData> callBack) { Send(2017, callBack); }
	public void GuildShrinePeriodSet(int buildingType, int usingPeriod, Action<CommonCBData> callBack) { Send(2018, callBack, "BuildingType", buildingType, "UsingPeriod", usingPeriod); }
	public void GuildShrineCountChange(int buildingType, int buildingCount, Action<CommonCBData> callBack) { Send(2019, callBack, "BuildingType", buildingType, "BuildingCount", buildingCount); }
	public void GuildShrineBuildingReset(int resetType, Action<CommonCBData> callBack) { Send(2020, callBack, "ResetType", resetType); }
	public void GuildBankruptcy(Action<CommonCBData> callBack) { Send(2021, callBack); }
	public void CreateGuild(string guildName, string description, int markID, Action<CommonCBData> callBack) { Send(2022, callBack, "GuildName", guildName, "Description", description, "MarkID", markID); }
	public void GuildRequestJoin(long guildID, Action<CommonCBData> callBack) { Send(2023, callBack, "GuildID", guildID); }
	public void GuildCancelJoin(Action<CommonCBData> callBack) { Send(2024, callBack); }
	public void GuildJoinApprove(long memberUserID, Action<CommonCBData> callBack) { Send(2025, callBack, "MemberUserID", memberUserID); }
	public void GuildJoinRefuse(long memberUserID, Action<CommonCBData> callBack) { Send(2026, callBack, "MemberUserID", memberUserID); }
	public void GuildLeave(Action<CommonCBData> callBack) { Send(2027, callBack); }
	public void GuildForceLeave(long memberUserID, Action<CommonCBData> callBack) { Send(2028, callBack, "MemberUserID", memberUserID); }
	public void GuildMessageSend(long targetGuildID, string title, string contents, Action<CommonCBData> callBack) { Send(2029, callBack, "TargetGuildID", targetGuildID, "Title", title, "Contents", contents); }
	public void GuildChangeDesc(string description, Action<CommonCBData> callBack) { Send(2030, callBack, "Description", description); }
	public void GuildChangeNotice(string notice, Action<CommonCBData> callBack) { Send(2031, callBack, "Notice", notice); }
	public void GuildMasterDelegate(long memberUserID, Action<CommonCBData> callBack) { Send(2032, callBack, "MemberUserID", memberUserID); }
	/// <summary>
	/// The donation list is one value of GuildResourceData entries, each giving a resource type and
	/// an amount.
	/// </summary>
	public void GuildResourceDonation(List<GuildData.GuildResourceData> guildResourceList, Action<CommonCBData> callBack) { Send(2033, callBack, "GuildResourceList", guildResourceList); }
	public void GuildAuthorityResign(Action<CommonCBData> callBack) { Send(2034, callBack); }
	public void GuildBuyMark(int guildMarkID, Action<CommonCBData> callBack) { Send(2035, callBack, "GuildMarkID", guildMarkID); }
	public void GuildChangeMark(int guildMarkID, Action<CommonCBData> callBack) { Send(2036, callBack, "GuildMarkID", guildMarkID); }
	public void GuildChangeName(string guildName, Action<CommonCBData> callBack) { Send(2037, callBack, "GuildName", guildName); }
	public void GuildDelete(Action<CommonCBData> callBack) { Send(2038, callBack); }
	/// <summary>
	/// The authority ID and authority name are sent together with the member ID.
	/// </summary>
	public void GuildAuthorityAppoint(long memberUserID, int authorityID, string authorityName, Action<CommonCBData> callBack) { Send(2100, callBack, "MemberUserID", memberUserID, "AuthorityID", authorityID, "AuthorityName", authorityName); }
	public void GuildChangeJoin(bool isJoin, Action<CommonCBData> callBack) { Send(2101, callBack, "IsJoin", isJoin); }
	public void GuildInviteMember(string nickName, Action<CommonCBData> callBack) { Send(2102, callBack, "NickName", nickName); }
	public void GuildInviteCancel(long memberUserID, Action<CommonCBData> callBack) { Send(2103, callBack, "MemberUserID", memberUserID); }
	public void GuildInviteApprove(long guildID, Action<CommonCBData> callBack) { Send(2104, callBack, "GuildID", guildID); }
	public void GuildInviteRefuse(long guildID, Action<CommonCBData> callBack) { Send(2105, callBack, "GuildID", guildID); }
	public void GuildAuthorityDismiss(long memberUserID, Action<CommonCBData> callBack) { Send(2106, callBack, "MemberUserID", memberUserID); }
	public void GuildBlockUser(string nickName, Action<CommonCBData> callBack) { Send(2107, callBack, "NickName", nickName); }
	public void GuildDeleteBlockUser(long blockUserID, Action<CommonCBData> callBack) { Send(2108, callBack, "BlockUserID", blockUserID); }
	/// <summary>
	/// Takes the same request type enum that GuildActionPopupContentsUI uses to pick its info text.
	/// </summary>
	public void GuildDiplomacyRequest(long guildID, GLEnum.GuildDiplomacyReqType type, Action<CommonCBData> callBack) { Send(2109, callBack, "GuildID", guildID, "Type", type); }
	public void GuildDiplomacyDelete(long guildID, GLEnum.GuildDiplomacyReqType type, Action<CommonCBData> callBack) { Send(2110, callBack, "GuildID", guildID, "Type", type); }
	public void GuildDiplomacyApprove(GLEnum.GuildDiplomacyStatus diplomacyStatus, long guildID, bool approveFlag, Action<CommonCBData> callBack) { Send(2111, callBack, "DiplomacyStatus", diplomacyStatus, "GuildID", guildID, "ApproveFlag", approveFlag); }
	/// <summary>
	/// A GLEnum.WarPosition value is sent under the "AllianceFlag" key.
	/// </summary>
	public void GuildChooseAlliance(long sGuildID, long dGuildID, GLEnum.WarPosition allianceFlag, Action<CommonCBData> callBack) { Send(2112, callBack, "SGuildID", sGuildID, "DGuildID", dGuildID, "AllianceFlag", allianceFlag); }
	public void GuildReceiveTradeTax(long guildID, Action<CommonCBData> callBack) { Send(2113, callBack, "GuildID", guildID); }
	/// <summary>
	/// The family paging values are ints, while most list commands in this class page with a long
	/// index.
	/// </summary>
	public void FamilyList(int startIndex, int pageIndex, Action<CommonCBData> callBack) { Send(2200, callBack, "StartIndex", startIndex, "PageIndex", pageIndex); }
	public void FamilyMgrList(int pageIndex, Action<CommonCBData> callBack) { Send(2201, callBack, "PageIndex", pageIndex); }
	public void FamilyMgrReqList(int pageIndex, Action<CommonCBData> callBack) { Send(2202, callBack, "PageIndex", pageIndex); }
	public void FamilyRequest(string lordName, Action<CommonCBData> callBack) { Send(2203, callBack, "LordName", lordName); }
	public void FamilyApprove(long familyID, Action<CommonCBData> callBack) { Send(2204, callBack, "FamilyID", familyID); }
	public void FamilyRefuse(long familyID, Action<CommonCBData> callBack) { Send(2205, callBack, "FamilyID", familyID); }
	/// <summary>
	/// Several families are removed in one request, sent as one list value.
	/// </summary>
	public void FamilyDelete(List<long> familyIDList, Action<CommonCBData> callBack) { Send(2206, callBack, "FamilyIDList", familyIDList); }
	public void FamilyBonusDiaReceive(long familyID, Action<CommonCBData> callBack) { Send(2207, callBack, "FamilyID", familyID); }
	public void FamilyRequestCancel(long familyID, Action<CommonCBData> callBack) { Send(2208, callBack, "FamilyID", familyID); }
	public void FamilyMessageSend(string title, string contents, Action<CommonCBData> callBack) { Send(2209, callBack, "Title", title, "Contents", contents); }
	/// <summary>
	/// Every filter is always sent, each under its own key, whatever the message type.
	/// </summary>
	public void ChatMessageList(long lastNoticeID, long lastMessageID, GLEnum.ChattingMessageType messageType, long messageTypeID, long userID, long kingdomID, long guildID, Action<CommonCBData> callBack) { Send(2300, callBack, "LastNoticeID", lastNoticeID, "LastMessageID", lastMessageID, "MessageType", messageType, "MessageTypeID", messageTypeID, "UserID", userID, "KingdomID", kingdomID, "GuildID", guildID); }
	/// <summary>
	/// Carries the message with sender, target and position details. It takes the same last notice
	/// and last message IDs as ChatMessageList.
	/// </summary>
	public void ChatSendMessage(long lastNoticeID, long lastMessageID, GLEnum.ChattingMessageType messageType, long messageTypeID, long userID, string nickName, string country, string targetNickname, string contents, long kingdomID, long guildID, Action<CommonCBData> callBack) { Send(2301, callBack, "LastNoticeID", lastNoticeID, "LastMessageID", lastMessageID, "MessageType", messageType, "MessageTypeID", messageTypeID, "UserID", userID, "NickName", nickName, "Country", country, "TargetNickname", targetNickname, "Contents", contents, "KingdomID", kingdomID, "GuildID", guildID); }
	/// <summary>
	/// Looking up a chat user uses a protocol class with m_NickName, unlike the block commands
	/// around it.
	/// </summary>
	public void ChatUserInfo(string nickName, Action<CommonCBData> callBack) { Send(new ChatUserInfo() { m_NickName = nickName }, callBack); }
	public void ChatUserBlock(long userID, Action<CommonCBData> callBack) { Send(2303, callBack, "UserID", userID); }
	public void ChatUserBlockCancel(List<long> blockUserIDList, Action<CommonCBData> callBack) { Send(2304, callBack, "BlockUserIDList", blockUserIDList); }
	public void ChatConfigData(Action<CommonCBData> callBack) { Send(2305, callBack); }
	/// <summary>
	/// Sends only the nickname, under the "NickName" key.
	/// </summary>
	public void MoveVipPointToNew(string nickName, Action<CommonCBData> callBack) { Send(2400, callBack, "NickName", nickName); }
	#endregion
}

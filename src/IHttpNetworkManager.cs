/*
 * Declares what a client needs to talk to the game's servers. Settable properties hold the chosen
 * server's ID and name, base URLs for the main, bundle, chat and video servers, a bundle size cap
 * and two request timeouts. The methods are the server commands, grouped by feature. All methods
 * except Init and SaveCurrUserInfoData return void and take an Action<CommonCBData>, so every
 * command returns its result through that one callback type, not a return value.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public interface IHttpNetworkManager
{
	#region Variables

	/// <summary>
	/// Both the numeric ID and the name are writable on their own, and nothing here ties them
	/// together, so setting one leaves the other as it was unless an implementation links them.
	/// </summary>
	int		ServerID		{ get; set; }
	string	ServerName		{ get; set; }
	/// <summary>
	/// The addresses are plain strings with no validation in the contract, so a malformed value
	/// only shows up where it is used.
	/// </summary>
	string	ServerUrl		{ get; set; }
	string	BundleUrl 		{ get; set; }
	string	ChatServerUrl	{ get; set; }
	string	VideoUrl		{ get; set; }

	/// <summary>
	/// Typed as long, so a cap above int's limit of 2,147,483,647 can be held; the contract does
	/// not fix the unit.
	/// </summary>
	long	BundleMaxSize	{ get; set; }

	/// <summary>
	/// Kept apart from RequestTimeout so the code data loads can get their own limit; both are
	/// ints, and the unit is left to the implementation.
	/// </summary>
	int		CodeDataRequestTimeout	{ get; set; }
	int		RequestTimeout			{ get; set; }

	#endregion Variables

	/// <summary>
	/// Takes no arguments and no callback, so it cannot report success or failure to its caller.
	/// </summary>
	void Init();
	/// <summary>
	/// These three loaders take their address as an argument instead of reading one of the URL
	/// properties above.
	/// </summary>
	void LoadServerConfig(string configServerUrl, Action<CommonCBData> callBack);
	void LoadServerDesc(string descServerUrl, Action<CommonCBData> callBack);
	void LoadLocalLanguage(string langServerUrl, Action<CommonCBData> callBack);
	/// <summary>
	/// Unity's SystemLanguage enum is the only input besides the callback.
	/// </summary>
	void CreateSession(SystemLanguage lang, Action<CommonCBData> callBack);
	/// <summary>
	/// id, pw and value are all plain strings, so the contract puts no format or emptiness rule on
	/// any of them; serverType is an int, not an enum.
	/// </summary>
	void Login(GLEnum.LoginType type, int serverType, string id, string pw, string value, Action<CommonCBData> callBack);
	void CheckSession(Action<CommonCBData> callBack);
	void ServerTime(Action<CommonCBData> callBack);
	void DeleteUser(Action<CommonCBData> callBack);
	void UserInfo(Action<CommonCBData> callBack);
	/// <summary>
	/// Password and email are passed together in one request.
	/// </summary>
	void ChangeGameIDInfo(string password, string email, Action<CommonCBData> callBack);
	/// <summary>
	/// Takes the same GLEnum.LoginType as Login, plus an ID and a token string.
	/// </summary>
	void CreateAccountID(GLEnum.LoginType type, string id, string token, Action<CommonCBData> callBack);
	void LoginEventInfo(Action<CommonCBData> callBack);
	/// <summary>
	/// Every message field is a separate string next to the popup type and device ID, and nothing
	/// here limits length or requires a non-empty value.
	/// </summary>
	void CustomerMessage(GLEnum.CustomerMessagePopupType customMsgType, string nickName, string email, string title, string contents, string deviceID, Action<CommonCBData> callBack);
	void NewNoticeInfo (Action<CommonCBData> callBack);

	/// <summary>
	/// Unlike the per-table loaders below, this call takes no isPreLoad flag.
	/// </summary>
	void CodeDataHashList(Action<CommonCBData> callBack);
	/// <summary>
	/// All these table loaders share one shape: callback first, then isPreLoad. That is the reverse
	/// of the order used everywhere else in this interface, so positional calls must keep it.
	/// </summary>
	void BuildingCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void HeroUnitCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void ArmUnitCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void TechCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void VisualNovelCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void QuestCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void ShopItemCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void BundleInfoCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void ManageInfoCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void VIPInfoCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void GuildCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void FormatCodeData(Action<CommonCBData> callBack, bool isPreLoad);
	void EventCodeData(Action<CommonCBData> callBack, bool isPreLoad);

	void TerritoryList(Action<CommonCBData> callBack);
	void TerritoryInfo(Action<CommonCBData> callBack);
	/// <summary>
	/// Territories are named by a long ID; SetCurrentTerritory and SetPrimaryTerritory both take
	/// only that ID.
	/// </summary>
	void SetCurrentTerritory(long territoryID, Action<CommonCBData> callBack);
	void CheckTerrKingdomType(Action<CommonCBData> callBack);
	void SetPrimaryTerritory(long territoryID, Action<CommonCBData> callBack);

	void LordInfo(Action<CommonCBData> callBack);
	/// <summary>
	/// Uses the same GLEnum.CompleteType that INotificationManager keys its entries by.
	/// </summary>
	void NotifyInfo(GLEnum.CompleteType notifyType, Action<CommonCBData> callBack);
	/// <summary>
	/// Takes the kingdom ID and KingdomLandIndex pair that the kingdom land commands further down
	/// also use.
	/// </summary>
	void TerrArmUnitList(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack);
	void AllTradeInfo(Action<CommonCBData> callBack);
	void TerritoryCrackList(Action<CommonCBData> callBack);

	/// <summary>
	/// The only member besides Init that has no callback, so the caller gets no signal of when or
	/// whether the save finished.
	/// </summary>
	void SaveCurrUserInfoData();

	//	Building	Commands
	void StartConstruction(GLEnum.TerritoryLandIndex landID, GLEnum.BuildingType buildingType, Action<CommonCBData> callBack);
	/// <summary>
	/// Immediate, Cancel and Reduce pass a DateTime start plus a long required time instead of the
	/// building type. The tech, drill and notification calls use the same pair.
	/// </summary>
	void ImmediateConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack);
	void DestroyConstruction(GLEnum.TerritoryLandIndex landID, GLEnum.BuildingType buildingType, Action<CommonCBData> callBack);
	void CancelConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack);
	void ReduceConstruction(GLEnum.TerritoryLandIndex landID, DateTime startTime, long reqTime, Action<CommonCBData> callBack);

	//	Tech	Commands
	void StartTechResearch(int techType, Action<CommonCBData> callBack);
	/// <summary>
	/// Same startTime and reqTime pair as the construction calls, keyed here by an int techType.
	/// </summary>
	void ImmediateResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack);
	void TechInactivate(int techType, Action<CommonCBData> callBack);
	void CancelTechResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack);
	void ReduceResearch(int techType, DateTime startTime, long reqTime, Action<CommonCBData> callBack);
	/// <summary>
	/// Like StartTechResearch and TechInactivate, this takes only the tech type, with no time pair.
	/// </summary>
	void DowngradeTech(int techType, Action<CommonCBData> callBack);

	//	UnitDrill	Commands
	void StartArmUnitDrill(int unitType, long drillCount, Action<CommonCBData> callBack);
	/// <summary>
	/// Unit count is a long, like the drill count.
	/// </summary>
	void DeleteArmUnit(GLEnum.ArmUnitDeleteType deleteUnitType, int unitType, long unitCount, Action<CommonCBData> callBack);
	/// <summary>
	/// Timed drill calls follow the construction pattern: unit type plus the start and required
	/// time pair.
	/// </summary>
	void ImmediateDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack);
	void CancelArmUnitDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack);
	void ReduceDrill(int unitType, DateTime startTime, long reqTime, Action<CommonCBData> callBack);

	//	UnitHealing	Commands
	void StartArmUnitHealing(int unitType, long healingCount, Action<CommonCBData> callBack);

	//	Territory	Commands
	void TerritoryLandInfo(GLEnum.TerritoryLandIndex landID, Action<CommonCBData> callBack);
	/// <summary>
	/// techType and unitType are the same ints that the tech and drill commands take.
	/// </summary>
	void TerritoryTechInfo(int techType, Action<CommonCBData> callBack);
	void TerritoryArmUnitInfo(int unitType, Action<CommonCBData> callBack);
	void TerritoryHeroList(Action<CommonCBData> callBack);
	void TerritoryDispatchList(Action<CommonCBData> callBack);

	/// <summary>
	/// Separate from TerritoryHeroList; both take only the callback.
	/// </summary>
	void TerritoryHeroListAll(Action<CommonCBData> callBack);

	//	Temple	Commands
	void TempleHeroList(Action<CommonCBData> callBack);
	void UpdateTempleHeroList(GLEnum.TempleUpdateType updateType, Action<CommonCBData> callBack);
	/// <summary>
	/// heroID here is an int, while the hired-hero calls below take a long heroHiredID, so the two
	/// IDs cannot be swapped.
	/// </summary>
	void HireTempleHero(int heroID, int hireType, Action<CommonCBData> callBack);
	void HireLordHero(long heroHiredID, Action<CommonCBData> callBack);

	void DeleteTerritoryHero(long heroHiredID, Action<CommonCBData> callBack);
	/// <summary>
	/// Takes two hired IDs: the target hero first, then the hero being merged in.
	/// </summary>
	void UnionTerritoryHero(long targetHeroHiredID, long unionHeroHiredID, Action<CommonCBData> callBack);
	void ChangeLordHeroGreeting(string lordHeroGreeting, Action<CommonCBData> callBack);
	void RewardHeroGradeCollect(int grade, Action<CommonCBData> callBack);
	void ChangeTempleHero(long targetHeroHiredID, Action<CommonCBData> callBack);
	/// <summary>
	/// Info and Transmission take the same four hired-ID and slot arguments in the same order; only
	/// Info also takes a transfer type.
	/// </summary>
	void HeroAttributeTransInfo(long targetHiredID, int targetSlotID, long transHiredID, int transSlotID, GLEnum.HeroAttrTransType transType, Action<CommonCBData> callBack);
	void HeroAttributeTransmission(long targetHiredID, int targetSlotID, long transHiredID, int transSlotID, Action<CommonCBData> callBack);
	/// <summary>
	/// Takes nothing besides the callback.
	/// </summary>
	void HeroAttributeTransCancel(Action<CommonCBData> callBack);

	/// <summary>
	/// Both dictionaries are keyed by int and hold long values. Passing a set map and an unset map
	/// lets one request add and remove units on the same hero.
	/// </summary>
	void DeployHeroArmUnitList(long heroHiredID, Dictionary<int, long> armUnitDict, Dictionary<int, long> unsetUnitDict, Action<CommonCBData> callBack);
	void HeroStatReset(long heroHiredID, Action<CommonCBData> callBack);
	/// <summary>
	/// Same four target and source arguments as HeroAttributeTransmission, plus a payment type.
	/// </summary>
	void HeroSkillTransmission(long targetHiredID, int targetSloID, long transHiredID, int transSlotID, GLEnum.SkillTransPayType payType, Action<CommonCBData> callBack);
	/// <summary>
	/// Takes only the hired ID, unlike DeployHeroArmUnitList, which carries the unit maps.
	/// </summary>
	void ReleaseHeroArmUnit(long heroHiredID, Action<CommonCBData> callBack);
	void HeroDrill(long heroHiredID, int heroDrillCount, Action<CommonCBData> callBack);
	/// <summary>
	/// Deletes a batch of notify IDs in one request.
	/// </summary>
	void DeleteHeroSkillNotify(List<long> skillNotifyIDList, Action<CommonCBData> callBack);

	void HeroLock(long hiredID, GLEnum.HeroLockType heroLockType, Action<CommonCBData> callBack);
	/// <summary>
	/// Healing starts by hired hero ID, but ImmediateHealing takes a separate healing ID.
	/// </summary>
	void StartHeroHealing(long heroHiredID, int healType, Action<CommonCBData> callBack);
	void ImmediateHealing(long heroHealingID, Action<CommonCBData> callBack);
	void TerritoryHealingList(Action<CommonCBData> callBack);

	//	Trade Command
	void TerritoryNeighborList(Action<CommonCBData> callBack);
	void TerritoryTradeList(Action<CommonCBData> callBack);
	/// <summary>
	/// RequestTrade targets a receiving territory ID; the trade calls after it work on an existing
	/// trade ID instead.
	/// </summary>
	void RequestTrade(long receiveTerritoryID, Action<CommonCBData> callBack);
	void ReceiveTrade(long tradeID, Action<CommonCBData> callBack);
	void ImmediateTrade(long tradeID, Action<CommonCBData> callBack);
	void CancelTrade(long tradeID, Action<CommonCBData> callBack);
	void QuickSaleTrade(long tradeID, Action<CommonCBData> callBack);
	/// <summary>
	/// The index is a long.
	/// </summary>
	void TradePromotionList(long index, Action<CommonCBData> callBack);
	void CollectTradeGoldCount(long tradeGoldCount, Action<CommonCBData> callBack);
	void TerrTradeStatusList(Action<CommonCBData> callBack);
	void TerrAllTrade(Action<CommonCBData> callBack);

	//	Item	Command
	void TerritoryItemUsingList(Action<CommonCBData> callBack);
	/// <summary>
	/// Three lists of the same HeroTransItemInfoData type are passed together in one request.
	/// </summary>
	void HeroItemTransfer(long hiredID, List<HeroTransItemInfoData> storeList, List<HeroTransItemInfoData> itemList, List<HeroTransItemInfoData> invenList, Action<CommonCBData> callBack);
	/// <summary>
	/// The deletions are a map from long item IDs to int values.
	/// </summary>
	void HeroItemDelete(long hiredID, int deleteType, Dictionary<long, int> deleteItemDict, Action<CommonCBData> callBack);
	/// <summary>
	/// Passes a whole HeroItemData object alongside the hired ID, the gained-item ID, a consume
	/// type and a count.
	/// </summary>
	void HeroItemConsume(HeroItemData heroItemData, long hiredID, long itemGainedID, int consumeType, int itemCount, Action<CommonCBData> callBack);
	void HeroItemEnchant(long hiredID, int enchantType, long itemGainedID, Action<CommonCBData> callBack);
	/// <summary>
	/// Break and Look accept lists of gained-item IDs, so several items go in one request.
	/// </summary>
	void HeroItemBreak(long hiredID, int breakType, List<long> itemGainedIDList, Action<CommonCBData> callBack);
	void HeroItemLook(List<long> itemGainedIDList, Action<CommonCBData> callBack);

	//	ShrineMessageInfo Command
	void SetShrineTaxRate(float taxRate, Action<CommonCBData> callBack);
	void SetShrineNotice(string Notice, Action<CommonCBData> callBack);
	void SetShrineMessage(string Message, Action<CommonCBData> callBack);
	void ShrineMessageInfo(Action<CommonCBData> callBack);
	void ShrineMessageDelay(Action<CommonCBData> callBack);
	void ShrineMessageDelete(Action<CommonCBData> callBack);
	void ShrineMessageChange(string Message, Action<CommonCBData> callBack);

	//	ShrineTradeTax Command
	void ShrineTradeTaxList(Action<CommonCBData> callBack);
	/// <summary>
	/// Receives tax for one territory ID.
	/// </summary>
	void ShrineTradeTaxReceive(long taxTerritoryID, Action<CommonCBData> callBack);

	//	Shrine	Quest	Command
	void ShrineQuestList(Action<CommonCBData> callBack);
	/// <summary>
	/// Order and End both address an entry by its long orderedID.
	/// </summary>
	void ShrineQuestProgressOrder(long orderedID, Action<CommonCBData> callBack);
	void ShrineQuestProgressEnd(long orderedID, Action<CommonCBData> callBack);

	//	Shrine	Exploration	Command
	void ShrineExplorationList(Action<CommonCBData> callBack);
	/// <summary>
	/// inviteType is an int, and the invitees are a list of long user IDs.
	/// </summary>
	void ShrineExplorationInvite(int inviteType, long explorationID, List<long> inviteUserIDList, Action<CommonCBData> callBack);
	/// <summary>
	/// The two bools are passed side by side, so positional calls must keep their order.
	/// </summary>
	void ShrineExpInvitationApprove(long explorationID, long hiredID, bool isApproveFlag, bool isHeroMasterFlag, Action<CommonCBData> callBack);
	/// <summary>
	/// Removes members by hired ID list; shrineOwnerFlag travels with them.
	/// </summary>
	void ShrineExpMemberDelete(long explorationID, bool shrineOwnerFlag, List<long> hiredIDList, Action<CommonCBData> callBack);
	void ShrineExplorationStart(long explorationID, Action<CommonCBData> callBack);
	void ShrineExplorationReward(long explorationID, Action<CommonCBData> callBack);
	void ShrineExplorationCancel(long explorationID, Action<CommonCBData> callBack);

	//	KingdomActionHome Command
	void KingdomActionList(Action<CommonCBData> callBack);
	void KingdomActionInfo(long actionID, Action<CommonCBData> callBack);
	void KingdomActionCheck(Action<CommonCBData> callBack);

	//	Kingdom Action Command
	void KingdomActionStart(KingdomActionData.ReqData actionReqData, Action<CommonCBData> callBack);
	/// <summary>
	/// Back, Cancel and Inactivate each name an action only by its long action ID.
	/// </summary>
	void KingdomActionBack(long actionID, Action<CommonCBData> callBack);
	void KingdomActionCancel(long actionID, Action<CommonCBData> callBack);
	/// <summary>
	/// Uses the same kingdom ID and land index pair as the land calls below.
	/// </summary>
	void KingdomShrineCorpsCall(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack);
	void KingdomActionInactivate(long actionID, Action<CommonCBData> callBack);

	void KingdomInfo(long kingdomID, Action<CommonCBData> callBack);
	/// <summary>
	/// This overload takes one land index and the next takes a list, so several lands can be asked
	/// for in one request.
	/// </summary>
	void KingdomLandList(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack);
	void KingdomLandList(long kingdomID, List<GLEnum.KingdomLandIndex> landIDList, Action<CommonCBData> callBack);
	/// <summary>
	/// Mixes an int world address with a long kingdom address.
	/// </summary>
	void KingdomAddrInfo(int worldAddress, long kingdomAddress, Action<CommonCBData> callBack);
	void KingdomLandVilInfo(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack);
	void KingdomVilHarvest(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack);
	/// <summary>
	/// Besides the land pair, unit type and count, this takes a whole TerritoryData object.
	/// </summary>
	void KingdomVilRecruit(long kingdomID, GLEnum.KingdomLandIndex landID, int unitType, long unitCount, TerritoryData vilTerritoryData, Action<CommonCBData> callBack);
	void KingdomVilAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack);
	void KingdomTerrAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack);
	void KingdomShrineAbandon(long kingdomID, GLEnum.KingdomLandIndex landID, Action<CommonCBData> callBack);
	/// <summary>
	/// Both resets take only the callback.
	/// </summary>
	void KingdomShrineActReset(Action<CommonCBData> callBack);
	void KingdomSettleActReset(Action<CommonCBData> callBack);

	/// <summary>
	/// Capture and CaptureInfo take the same action ID and hired ID pair.
	/// </summary>
	void DispatchedHeroCapture(long ActionID, long HiredID, Action<CommonCBData> callBack);
	void DispatchedHeroCaptureInfo(long ActionID, long HiredID, Action<CommonCBData> callBack);
	/// <summary>
	/// Both lists page with an int countPerPage and a long pageIndex; the first filters by world ID
	/// and the second by world address.
	/// </summary>
	void WorldKingdomList(int worldID, int countPerPage, long pageIndex, Action<CommonCBData> callBack);
	void WorldAddrKingdomList(int worldAddress, int countPerPage, long pageIndex, Action<CommonCBData> callBack);

	//	Quest Command
	void QuestList(Action<CommonCBData> callBack);
	void QuestInfo(long orderedID, Action<CommonCBData> callBack);
	void QuestCount(Action<CommonCBData> callBack);
	/// <summary>
	/// Unlike ShrineQuestProgressOrder, this also takes a GLEnum.QuestProgressType.
	/// </summary>
	void QuestProgressOrder(long orderedID, GLEnum.QuestProgressType progressType, Action<CommonCBData> callBack);
	void QuestProgressEnd(long orderedID, Action<CommonCBData> callBack);

	//	VisualNovel	Command
	void VisualNovelLogList(int visualNovelID, Action<CommonCBData> callBack);
	void VisualNovelSceneDataList(int visualNovelID, Action<CommonCBData> callBack);
	/// <summary>
	/// Logs a branch node ID against a scene ID.
	/// </summary>
	void VisualNovelSceneLog(int visualNovelSceneID, int branchNodeID, Action<CommonCBData> callBack);
	/// <summary>
	/// Both rename calls take the scene ID along with the new name.
	/// </summary>
	void VNChangeNickName(int visualNovelSceneID, string nickName, Action<CommonCBData> callBack);
	void VNChangeTerrName(int visualNovelSceneID, string territoryName, Action<CommonCBData> callBack);

	//	Purchase Command
	void BuyShopItem(int itemID, long territoryID, string stringValue, int extensionCount, Action<CommonCBData> callBack);
	/// <summary>
	/// Takes only a list of item IDs, while BuyShopItem also takes a territory ID, a string value
	/// and an extension count.
	/// </summary>
	void BuyShopItemList(List<int> itemIDList, Action<CommonCBData> callBack);
	void BuyShopItemPackage(int itemID, Action<CommonCBData> callBack);
	void BuyShopHeroItem(int itemID, Action<CommonCBData> callBack);

	void InAppPayload(int itemID, Action<CommonCBData> callBack);
	/// <summary>
	/// Each store purchase method takes that store's own receipt type.
	/// </summary>
	void BuyGoogleInAppItem(Prime31.GooglePurchase googlePurchase, Action<CommonCBData> callBack);
	/// <summary>
	/// This overload takes the same Response and VerifyReceipt pair that IOneInAppManager.Purchase
	/// hands to its success callback; the next overload takes a Product instead.
	/// </summary>
	void BuyOneInAppItem(IapResponse.Response onePurchase, IapVerifyReceipt.VerifyReceipt verifyReceipt, Action<CommonCBData> callBack);
	void BuyOneInAppItem(IapResponse.Product onePurchase, Action<CommonCBData> callBack);
	/// <summary>
	/// The only store call here that also takes a developerPayload string.
	/// </summary>
	void BuyAppleInAppItem(Prime31.StoreKitTransaction transactionData, string developerPayload, Action<CommonCBData> callBack);
	void BuyFacebookInAppItem(FBIapData.IPurchaseData purchaseData, Action<CommonCBData> callBack);
	void BuyAmazonInAppItem(AmazonIapData purchaseData, Action<CommonCBData> callBack);

	//	HeroComment Command
	void HeroCommentList(int heroID, long pageIndex, Action<CommonCBData> callBack);
	void HeroComment(int heroID, string contents, Action<CommonCBData> callBack);
	/// <summary>
	/// Delete and Action work on a long comment ID, not the int hero ID used to list and post
	/// comments.
	/// </summary>
	void HeroCommentDelete(long commentID, Action<CommonCBData> callBack);
	void HeroCommentAction(long commentID, GLEnum.HeroCommentActionType actionType, Action<CommonCBData> callBack);

	//	UserRanking Command
	void UserRankingList(GLEnum.RankingType rankingType, long pageIndex, Action<CommonCBData> callBack);

	//	Facebook Command
	void FBLogin(long facebookID, Action<CommonCBData> callBack);
	/// <summary>
	/// Invitee IDs here are longs, while KakaoInviteFriends takes string IDs.
	/// </summary>
	void FBInviteFriends(long requestID, List<long> inviteeIDList, Action<CommonCBData> callBack);
	void FBInvitationList(Action<CommonCBData> callBack);
	void FBBoastRewardReceive(int fbBoastID, long conditionValue, Action<CommonCBData> callBack);

	//	KakaoTalk Command
	void KakaoInvitationList(Action<CommonCBData> callBack);
	/// <summary>
	/// Takes three separate string ID lists in one request.
	/// </summary>
	void KakaoInviteFriends(List<string> inviteFriendIDList, List<string> inviteBlockFriendIDList, List<string> inviteAlreadyFriendIDList, Action<CommonCBData> callBack);

	//	AdvertisementReward Command
	void AdvertisementRewardInfo(Action<CommonCBData> callBack);
	void AdvertisementRewardReceive(Action<CommonCBData> callBack);

	//	Message Command
	void MessageCount(Action<CommonCBData> callBack);
	/// <summary>
	/// Pages with a long index and filters by both a group type and a normal message type.
	/// </summary>
	void MessageList(long pageIndex, GLEnum.MessageGroupType messageGroupType, GLEnum.NormalMessageType normalMessageType, Action<CommonCBData> callBack);
	/// <summary>
	/// messageKeepFlag is an int, not a bool, and comes with the message ID on most message calls;
	/// MessageKeep itself takes only the ID.
	/// </summary>
	void MessageDetailInfo(long messageID, int messageKeepFlag, Action<CommonCBData> callBack);
	void MessageGift(long messageID, int messageKeepFlag, Action<CommonCBData> callBack);
	void MessageGiftResell(long messageID, int messageKeepFlag, Action<CommonCBData> callBack);
	void MessageBattleLogInfo(long logID, int messageKeepFlag, GLEnum.BattleResultType result, Action<CommonCBData> callBack);
	void MessageSend(string targetNickName, string title, string contents, Action<CommonCBData> callBack);
	/// <summary>
	/// Deletes a list of message IDs, all with one keep flag.
	/// </summary>
	void MessageDelete(List<long> messageIDList, int messageKeepFlag, Action<CommonCBData> callBack);
	void MessageKeepList(Action<CommonCBData> callBack);
	void MessageKeep(long messageID, Action<CommonCBData> callBack);
	/// <summary>
	/// The target is an int type plus a string value.
	/// </summary>
	void MessageForwarding(int targetType, string targetValue, long messageID, int messageKeepFlag, Action<CommonCBData> callBack);

	//	Guild Command
	void GuildList(long pageIndex, Action<CommonCBData> callBack);
	void MyGuildInfo(Action<CommonCBData> callBack);
	void GuildSearchList(string guildName, Action<CommonCBData> callBack);
	/// <summary>
	/// Guild lists page with a long pageIndex, while the family lists use int.
	/// </summary>
	void GuildMemberList(long pageIndex, Action<CommonCBData> callBack);
	void GuildMemberMgrList(long pageIndex, Action<CommonCBData> callBack);
	void GuildRequestList(long pageIndex, Action<CommonCBData> callBack);
	void GuildInvitationList(long pageIndex, Action<CommonCBData> callBack);
	void GuildInfo(long guildID, Action<CommonCBData> callBack);
	void GuildBuildingList(Action<CommonCBData> callBack);
	void GuildBlockUserList(Action<CommonCBData> callBack);
	/// <summary>
	/// The isSlave flag is passed along with the guild ID.
	/// </summary>
	void GuildDiplomacyList(long guildID, bool isSlave, Action<CommonCBData> callBack);
	void GuildDiplomacyReqList(Action<CommonCBData> callBack);
	/// <summary>
	/// Takes sGuildID and then dGuildID; GuildChooseAlliance takes the same pair plus a
	/// WarPosition.
	/// </summary>
	void GuildAllianceInfo(long sGuildID, long dGuildID, Action<CommonCBData> callBack);
	void GuildTradeTaxList(Action<CommonCBData> callBack);

	/// <summary>
	/// Has the same int type and count shape as GuildShrineCountChange.
	/// </summary>
	void GuildStartConstruction(int buildingType, int buildingCount, Action<CommonCBData> callBack);
	void GuildImmediateConst(int buildingType, Action<CommonCBData> callBack);

	void GuildBuildingActivate(int buildingType, Action<CommonCBData> callBack);
	void GuildActiveBuildingReset(Action<CommonCBData> callBack);
	/// <summary>
	/// The period is an int.
	/// </summary>
	void GuildShrinePeriodSet(int buildingType, int usingPeriod, Action<CommonCBData> callBack);
	void GuildShrineCountChange(int buildingType, int buildingCount, Action<CommonCBData> callBack);
	void GuildShrineBuildingReset(int resetType, Action<CommonCBData> callBack);
	void GuildBankruptcy(Action<CommonCBData> callBack);

	void CreateGuild(string guildName, string description, int markID, Action<CommonCBData> callBack);
	void GuildRequestJoin(long guildID, Action<CommonCBData> callBack);
	void GuildCancelJoin(Action<CommonCBData> callBack);

	/// <summary>
	/// Approve, Refuse and ForceLeave name the member by a long user ID.
	/// </summary>
	void GuildJoinApprove(long memberUserID, Action<CommonCBData> callBack);
	void GuildJoinRefuse(long memberUserID, Action<CommonCBData> callBack);
	void GuildLeave(Action<CommonCBData> callBack);
	void GuildForceLeave(long memberUserID, Action<CommonCBData> callBack);

	void GuildMessageSend(long targetGuildID, string title, string contents, Action<CommonCBData> callBack);
	void GuildChangeDesc(string description, Action<CommonCBData> callBack);
	void GuildChangeNotice(string notice, Action<CommonCBData> callBack);
	void GuildMasterDelegate(long memberUserID, Action<CommonCBData> callBack);
	/// <summary>
	/// Donates a list of GuildData.GuildResourceData entries in one request.
	/// </summary>
	void GuildResourceDonation(List<GuildData.GuildResourceData> guildResourceList, Action<CommonCBData> callBack);
	void GuildAuthorityResign(Action<CommonCBData> callBack);
	/// <summary>
	/// Buy and Change both take only the int mark ID.
	/// </summary>
	void GuildBuyMark(int guildMarkID, Action<CommonCBData> callBack);
	void GuildChangeMark(int guildMarkID, Action<CommonCBData> callBack);
	void GuildChangeName(string guildName, Action<CommonCBData> callBack);
	void GuildDelete(Action<CommonCBData> callBack);

	//	Guild	Authority	Command
	void GuildAuthorityAppoint(long memberUserID, int authorityID, string authorityName, Action<CommonCBData> callBack);
	void GuildChangeJoin(bool isJoin, Action<CommonCBData> callBack);
	/// <summary>
	/// Invitations go out by nickname, but GuildInviteCancel takes a member user ID.
	/// </summary>
	void GuildInviteMember(string nickName, Action<CommonCBData> callBack);
	void GuildInviteCancel(long memberUserID, Action<CommonCBData> callBack);
	void GuildInviteApprove(long guildID, Action<CommonCBData> callBack);
	void GuildInviteRefuse(long guildID, Action<CommonCBData> callBack);
	void GuildAuthorityDismiss(long memberUserID, Action<CommonCBData> callBack);
	/// <summary>
	/// Blocking is by nickname, and removing a block takes the long blockUserID.
	/// </summary>
	void GuildBlockUser(string nickName, Action<CommonCBData> callBack);
	void GuildDeleteBlockUser(long blockUserID, Action<CommonCBData> callBack);
	void GuildDiplomacyRequest(long guildID, GLEnum.GuildDiplomacyReqType type, Action<CommonCBData> callBack);
	void GuildDiplomacyDelete(long guildID, GLEnum.GuildDiplomacyReqType type, Action<CommonCBData> callBack);
	/// <summary>
	/// Approve takes a status and a bool flag in place of the request type that Request and Delete
	/// use.
	/// </summary>
	void GuildDiplomacyApprove(GLEnum.GuildDiplomacyStatus diplomacyStatus, long guildID, bool approveFlag, Action<CommonCBData> callBack);
	void GuildChooseAlliance(long sGuildID, long dGuildID, GLEnum.WarPosition allianceFlag, Action<CommonCBData> callBack);
	void GuildReceiveTradeTax(long guildID, Action<CommonCBData> callBack);

	//	Family Command
	void FamilyList(int startIndex, int pageIndex, Action<CommonCBData> callBack);
	/// <summary>
	/// Takes one int pageIndex, while FamilyList takes both a start index and a page index.
	/// </summary>
	void FamilyMgrList(int pageIndex, Action<CommonCBData> callBack);
	void FamilyMgrReqList(int pageIndex, Action<CommonCBData> callBack);
	/// <summary>
	/// Requests are made by lord name string; approve, refuse and cancel then take a family ID.
	/// </summary>
	void FamilyRequest(string lordName, Action<CommonCBData> callBack);
	void FamilyApprove(long familyID, Action<CommonCBData> callBack);
	void FamilyRefuse(long familyID, Action<CommonCBData> callBack);
	void FamilyDelete(List<long> familyIDList, Action<CommonCBData> callBack);
	void FamilyBonusDiaReceive(long familyID, Action<CommonCBData> callBack);
	void FamilyRequestCancel(long familyID, Action<CommonCBData> callBack);
	void FamilyMessageSend(string title, string contents, Action<CommonCBData> callBack);

	//	Chat Command
	void ChatMessageList(long lastNoticeID, long lastMessageID, GLEnum.ChattingMessageType messageType, long messageTypeID, long userID, long kingdomID, long guildID, Action<CommonCBData> callBack);
	/// <summary>
	/// Repeats every ChatMessageList argument in the same order, with the sender and content
	/// strings inserted before kingdomID.
	/// </summary>
	void ChatSendMessage(long lastNoticeID, long lastMessageID, GLEnum.ChattingMessageType messageType, long messageTypeID, long userID, string nickName, string country, string targetNickname, string contents, long kingdomID, long guildID, Action<CommonCBData> callBack);
	/// <summary>
	/// Looks up a user by nickname; block takes a user ID, and cancel takes a list of IDs.
	/// </summary>
	void ChatUserInfo(string nickName, Action<CommonCBData> callBack);
	void ChatUserBlock(long userID, Action<CommonCBData> callBack);
	void ChatUserBlockCancel(List<long> blockUserIDList, Action<CommonCBData> callBack);
	void ChatConfigData(Action<CommonCBData> callBack);

	//	VIP Point 기존 Gpoint(VIP Point 이전 전용)
	void MoveVipPointToNew(string nickName, Action<CommonCBData> callBack);
}

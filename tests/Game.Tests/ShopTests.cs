/*
 * Drives the shop and in-app purchase requests of the game's HTTP network manager against the
 * server running in the test process. Each test then checks the reply object, the server's Player
 * and Territory state, and the client's UserInfoData. Send hands a callback-taking request to
 * Play.Request and casts the reply. SentCount and LastSent read the server's log of received
 * requests, so a test can prove that a store-side step sent nothing. The game starts once per run
 * and server state carries over between tests, so most tests read a baseline first and use receipt
 * ids no other test uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Prime31;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// The server keeps DiamondCount boxed as a long, so the cast fails on any other type; tests
	/// that write it back use long literals such as 10L.
	/// </summary>
	private static long ServerDia { get { return (long)TheGame.Server.Player["DiamondCount"]; } }
	private static UserInfoData User { get { return DM.Inst.UserInfoData; } }

	/// <summary>
	/// The started game with its clock synced and the seed's code tables (the shop's among them) loaded.
	/// </summary>
	private static void Start()
	{
		Play.LoadCodeData();
		// The clock sync is wanted only for its effect; the reply is discarded.
		Send<JStruct.CommonCBData>(c => GL.Inst.HttpNetMgr.ServerTime(c));
	}

	/// <summary>
	/// The cast throws if the reply is of a type other than T, which fails the test instead of
	/// yielding null.
	/// </summary>
	private static T Send<T>(Action<Action<JStruct.CommonCBData>> send) where T : JStruct.CommonCBData
	{
		return (T)Play.Request(send);
	}

	private static int SentCount { get { return TheGame.Server.Requests.Count; } }
	/// <summary>
	/// Index SentCount - 1 is the newest logged request, and with an empty log it throws. Each
	/// entry maps sent field names to their values.
	/// </summary>
	private static Dictionary<string, object> LastSent { get { return TheGame.Server.Requests[SentCount - 1]; } }

	[Fact]
	public void BuyShopItemPaysDiamondsAndStartsTheTimedItem()
	{
		Start();
		int boughtCalls = 0;
		// Assignment replaces any callback an earlier test left on the shared territory data, so
		// the counter sees only this test's buys.
		User.CurrTerritoryData.BuyItemDataCallBack = () => ++boughtCalls;
		long dia = ServerDia;
		BuyShopItemCBData cb = Send<BuyShopItemCBData>(c => GL.Inst.HttpNetMgr.BuyShopItem(101, 20001, "note", 0, c));
		Assert.Equal(0, cb.BuyItemResCode);
		Assert.Equal("note", cb.StringValue);
		// Item 101 is expected to cost 50 diamonds. The client's count must then equal the
		// server's, showing the reply refreshed it.
		Assert.Equal(dia - 50, ServerDia);
		Assert.Equal(ServerDia, User.DiamondCount);
		Assert.Equal(101, cb.ItemUsingData.ShopItemData.ID);
		Assert.Equal(3600, cb.ItemUsingData.DurationTime);
		Assert.Null(cb.userQuestData);
		Assert.Equal(1, boughtCalls);
	}

	[Fact]
	public void BuyShopItemRefusedOrMovingTerritory()
	{
		Start();
		int boughtCalls = 0;
		User.CurrTerritoryData.BuyItemDataCallBack = () => ++boughtCalls;
		// Too few diamonds: refused, yet the diamonds are refreshed; no buy-item callback.
		TheGame.Server.Player["DiamondCount"] = 10L;
		BuyShopItemCBData cb = Send<BuyShopItemCBData>(c => GL.Inst.HttpNetMgr.BuyShopItem(103, 20001, "", 0, c));
		Assert.Equal(BuyShopItemCBData.BUY_FAIL_PAYMENT, cb.BuyItemResCode);
		Assert.Equal(10, User.DiamondCount);
		Assert.Equal(0, boughtCalls);
		// Territory move (-1): trade gold taken from the reply and the purchase counted; no item in use matches 103.
		TheGame.Server.Player["DiamondCount"] = 1000L;
		TheGame.Server.Territory["TotalTradeGoldCount"] = 77L;
		// The baseline is read first because purchases of 103 made by other tests stay in the
		// shared state.
		int count = User.GetBuyShopItemCount(103);
		cb = Send<BuyShopItemCBData>(c => GL.Inst.HttpNetMgr.BuyShopItem(103, -1, "", 0, c));
		Assert.Null(cb.ItemUsingData);
		Assert.Equal(77, User.CurrTerritoryData.TotalTradeGoldCount);
		Assert.Equal(count + 1, User.GetBuyShopItemCount(103));
		// Still 1: the refused purchase did not invoke the callback, but the territory move did.
		Assert.Equal(1, boughtCalls);
		// A premium quest item: the reply's quest comes back ordered.
		cb = Send<BuyShopItemCBData>(c => GL.Inst.HttpNetMgr.BuyShopItem(102, 20001, "", 0, c));
		Assert.Equal(GLEnum.QuestProgressType.Ordered, cb.userQuestData.ProgressType);
		Assert.Equal(101, cb.userQuestData.MissionID);
		// The expected OrderedID is read from the last entry of the server's QuestList; [^1]
		// counts from the end.
		Assert.Equal(JsonUtil.GetLongValue((Dictionary<string, object>)((List<object>)TheGame.Server.Player["QuestList"])[^1], "OrderedID"), cb.userQuestData.OrderedID);
	}

	[Fact]
	public void BuyShopItemListPaysForAllAndRefreshesDiamondsAndResources()
	{
		Start();
		long dia = ServerDia;
		// Two of item 103 for 40 diamonds means 20 each, more than the 10 diamonds that were
		// refused in the previous test.
		BuyShopItemListCBData cb = Send<BuyShopItemListCBData>(c => GL.Inst.HttpNetMgr.BuyShopItemList(new List<int> { 103, 103 }, c));
		Assert.Equal(0, cb.BuyItemResCode);
		Assert.Equal(dia - 40, User.DiamondCount);
		// This overload takes 1d as a tolerance, so the client's gold may differ from the server's
		// by up to 1.
		Assert.Equal(JsonUtil.GetDoubleValue(TheGame.Server.Territory, "GoldCount"), User.CurrTerritoryData.GoldCount, 1d);
	}

	[Fact]
	public void AStorePaidPackageComesOnceAfterItsReceiptAndRecordsEachItem()
	{
		Start();
		// Not paid at the store: refused.
		Assert.Equal(BuyShopItemCBData.BUY_FAIL_PAYMENT, Send<BuyShopItemCBData>(c => GL.Inst.HttpNetMgr.BuyShopItem(400, 20001, "", 0, c)).BuyItemResCode);
		// This paid receipt, with SKU package_400, is what lets package 400 through.
		Send<BuyAmazonInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyAmazonInAppItem(new AmazonIapData { ReceiptId = "amz-package", Sku = "package_400" }, c));
		int count101 = User.GetBuyShopItemCount(101), count103 = User.GetBuyShopItemCount(103);
		long dia = ServerDia;
		BuyShopItemPackageCBData cb = Send<BuyShopItemPackageCBData>(c => GL.Inst.HttpNetMgr.BuyShopItemPackage(400, c));
		Assert.Equal(new List<int> { 101, 103 }, cb.BuyItemList);
		Assert.Equal(count101 + 1, User.GetBuyShopItemCount(101));
		Assert.Equal(count103 + 1, User.GetBuyShopItemCount(103));
		// Compared with the server's count taken before the package: a store-paid package costs no
		// diamonds.
		Assert.Equal(dia, User.DiamondCount);
		// A second claim after the same receipt is refused, so each payment yields the package
		// once.
		Assert.Equal(BuyShopItemPackageCBData.BUY_FAIL_PAYMENT, Send<BuyShopItemPackageCBData>(c => GL.Inst.HttpNetMgr.BuyShopItemPackage(400, c)).BuyItemResCode);
	}

	[Fact]
	public void BuyShopHeroItemDrawsTheHeroAndRefreshesEachGroup()
	{
		Start();
		long dia = ServerDia;
		BuyShopItemHeroCBData cb = Send<BuyShopItemHeroCBData>(c => GL.Inst.HttpNetMgr.BuyShopHeroItem(900, c));
		Assert.Equal(0, cb.BuyItemResCode);
		Assert.Equal(2, cb.HeroID);
		Assert.Equal(900, cb.ShopItemData.ID);
		Assert.Null(cb.ItemUsingData);
		Assert.Equal(dia - 100, User.DiamondCount);
		// This expects exactly 1 rather than a baseline plus one, so no other test in the run may
		// buy item 900.
		Assert.Equal(1, User.GetBuyShopItemCount(900));
		Assert.Equal(120, User.CurrTerritoryData.GetArmUnitCount(1));
		// The drawn hero is the territory's.
		Play.Request(GL.Inst.HttpNetMgr.TerritoryHeroList);
		Assert.Contains(User.CurrTerritoryData.GetHeroDataList(), hero => hero.ID == 2);
	}

	/// <summary>
	/// Fixed purchase values. The test finds SignedRequest again among the fields sent to the
	/// server.
	/// </summary>
	private class FBPurchase : FBIapData.IPurchaseData
	{
		public string OrderID => "fb-1";
		public string ProductID => "dia_100";
		public long PurchaseTime => 1;
		public string PurchaseToken => "token";
		public string SignedRequest => "signed";
		public string DeveloperPayload => "payload";
	}

	[Fact]
	public void InAppReceiptsGrantTheProductsDiamondsAndVIPPoints()
	{
		Start();
		long dia = ServerDia;
		int vip = User.VIPPoint;
		BuyFacebookInAppItemCBData fb = Send<BuyFacebookInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyFacebookInAppItem(new FBPurchase(), c));
		Assert.Equal("signed", LastSent["SignedRequest"]);
		AmazonIapData amazon = new AmazonIapData { ReceiptId = "amz-1", UserId = "amazon-user", Sku = "dia_100" };
		BuyAmazonInAppItemCBData az = Send<BuyAmazonInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyAmazonInAppItem(amazon, c));
		Assert.Equal("amazon-user", LastSent["AmazonUserID"]);
		Assert.Equal(0, fb.BuyItemResCode + az.BuyItemResCode);
		Assert.Same(amazon, az.PurchaseData);
		// A single dia_100 purchase gives 110 diamonds in the store tests below, so the two
		// purchases here make 220.
		Assert.Equal(dia + 220, User.DiamondCount);
		Assert.Equal(vip + 10, User.VIPPoint);
		Assert.True(User.CurrTerritoryData.IsHideItem(GLEnum.ShopItemType.DiaDouble));
	}

	[Fact]
	public void InAppReceiptCountsOnceAndNeedsAVerifiedPurchase()
	{
		Start();
		AmazonIapData amazon = new AmazonIapData { ReceiptId = "amz-twice", Sku = "dia_100" };
		// Receipt ids are remembered for the whole run, so this id is used by this test alone.
		Send<BuyAmazonInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyAmazonInAppItem(amazon, c));
		long dia = User.DiamondCount;
		Assert.Equal(BuyAmazonInAppItemCBData.BUY_FAIL_ALREADY, Send<BuyAmazonInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyAmazonInAppItem(amazon, c)).BuyItemResCode);
		// A OneStore product without its receipt goes unverified (PurchaseState 2).
		BuyOneInAppItemCBData one = Send<BuyOneInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyOneInAppItem(new IapResponse.Product { id = "dia_100", price = 1100 }, c));
		Assert.Equal(2L, LastSent["PurchaseState"]);
		Assert.Equal(BuyOneInAppItemCBData.BUY_FAIL_INVALID, one.BuyItemResCode);
		Assert.Equal("dia_100", one.ProductId);
		// Compared with the server: neither the repeated receipt nor the unverified OneStore
		// product added diamonds.
		Assert.Equal(dia, ServerDia);
	}

	private static IOSAppleInAppManager AppleMgr()
	{
		// GL adds it on iPhone only; on this Android run the test adds it to GL's manager object.
		IOSAppleInAppManager apple = GL.Inst.PopupMgr.GetComponent<IOSAppleInAppManager>();
		// This compares with != rather than using ??, because ?? skips the overloaded null check
		// that Unity objects use for destroyed components.
		return apple != null ? apple : GL.Inst.PopupMgr.gameObject.AddComponent<IOSAppleInAppManager>();
	}

	[Fact]
	public void AppleStoreSendsOnlyAPaidPurchaseThenConsumesIt()
	{
		Start();
		IOSAppleInAppManager apple = AppleMgr();
		Assert.True(apple.CanMakePayments());
		List<StoreKitProduct> products = null;
		// The callbacks run before RequestProductData returns, so products can be read straight
		// away.
		apple.RequestProductData(new List<string> { "dia_100" }, p => products = p, e => Assert.Fail(e));
		Assert.Equal("dia_100", products[0].productIdentifier);
		int sent = SentCount;
		string error = null;
		// Without TestPayNextPurchase the store cancels, which reaches the error callback.
		apple.Purchase("dia_100", "payload", t => Assert.Fail("paid"), e => error = e);
		Assert.Contains("cancelled", error);
		StoreKitBinding.TestPayNextPurchase();
		StoreKitTransaction paid = null;
		apple.Purchase("dia_100", "payload", t => paid = t, e => Assert.Fail(e));
		// Buying at the store sends nothing to the game server; only BuyAppleInAppItem does.
		Assert.Equal(sent, SentCount);
		long dia = ServerDia;
		BuyAppleInAppItemCBData cb = Send<BuyAppleInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyAppleInAppItem(paid, "payload", c));
		Assert.Equal(paid.base64EncodedTransactionReceipt, LastSent["TransactionReceipt"]);
		Assert.Equal(dia + 110, User.DiamondCount);
		List<StoreKitTransaction> held = null;
		// The paid transaction stays in the inventory until Consume removes it.
		apple.QueryInventory(t => held = t);
		Assert.Contains(paid, held);
		StoreKitTransaction consumed = null;
		apple.Consume(paid.transactionIdentifier, t => consumed = t);
		Assert.Same(paid, consumed);
		apple.QueryInventory(t => held = t);
		Assert.DoesNotContain(paid, held);
	}

	[Fact]
	public void AppleManagerTakesOneRequestOfEachKindAtATime()
	{
		Start();
		IOSAppleInAppManager apple = AppleMgr();
		int inner = 0;
		// The nested product request, started inside the first one's success callback, must reach
		// neither of its own callbacks; the nested Purchase below is held to the same rule.
		apple.RequestProductData(new List<string> { "a" }, p => apple.RequestProductData(p.ConvertAll(x => x.productIdentifier), q => ++inner, e => ++inner), e => Assert.Fail(e));
		StoreKitBinding.TestPayNextPurchase();
		StoreKitTransaction paid = null;
		apple.Purchase("dia_100", "p", t => { paid = t; apple.Purchase("dia_100", "p", x => ++inner, e => ++inner); }, e => Assert.Fail(e));
		// Zero shows that neither nested request called back, whether with success or failure.
		Assert.Equal(0, inner);
		// Consuming the paid transaction takes it out of the manager's inventory before the test
		// ends.
		apple.Consume(paid.transactionIdentifier, t => { });
	}

	[Fact]
	public void GooglePlaySendsOnlyAPaidPurchaseConsumedAtOnce()
	{
		Start();
		IGoogleInAppManager google = GL.Inst.GoogleInAppMgr;
		// On this Android run the Google manager must be the Android implementation.
		Assert.IsType<AndroidGoogleInAppManager>(google);
		int sent = SentCount;
		string error = null;
		google.Purchase("dia_100", "payload", p => Assert.Fail("paid"), e => error = e);
		Assert.NotNull(error);
		GoogleIAB.TestPayNextPurchase();
		GooglePurchase paid = null;
		google.Purchase("dia_100", "payload", p => paid = p, e => Assert.Fail(e));
		Assert.Equal(sent, SentCount);
		long dia = ServerDia;
		Send<BuyGoogleInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyGoogleInAppItem(paid, c));
		Assert.Equal("payload", LastSent["DeveloperPayload"]);
		Assert.Equal(dia + 110, User.DiamondCount);
	}

	[Fact]
	public void OneStoreSendsOnlyAPaidPurchaseThenConsumesIt()
	{
		Start();
		AndroidOneInAppManager one = GL.Inst.PopupMgr.gameObject.AddComponent<AndroidOneInAppManager>();
		int sent = SentCount;
		IapError.Error error = null;
		one.Purchase("dia_100", "Diamonds", "payload", (r, v) => Assert.Fail("paid"), e => error = e);
		Assert.NotNull(error);
		// 1100 is the amount the next purchase pays, and it reappears as the sent Amount.
		OneStore.IapPlugin.TestPayNextPurchase(1100);
		IapResponse.Response paid = null;
		IapVerifyReceipt.VerifyReceipt receipt = null;
		one.Purchase("dia_100", "Diamonds", "payload", (r, v) => { paid = r; receipt = v; }, e => Assert.Fail("unpaid"));
		Assert.Equal(sent, SentCount);
		long dia = ServerDia;
		Send<BuyOneInAppItemCBData>(c => GL.Inst.HttpNetMgr.BuyOneInAppItem(paid, receipt, c));
		Assert.Equal(new object[] { "payload", 1100L }, new[] { LastSent["DeveloperPayload"], LastSent["Amount"] });
		Assert.Equal(dia + 110, User.DiamondCount);
		IapResponse.Response held = null;
		one.QueryInventory(r => held = r, e => Assert.Fail("query"));
		Assert.Same(paid, held);
		one.Consume("dia_100", r => held = null, e => Assert.Fail("consume"));
		// The product is no longer owned, so this consume fails. error still holds the earlier
		// failed purchase, so its becoming null proves this error callback ran.
		one.Consume("dia_100", r => Assert.Fail("owned"), e => error = null);
		// held is null only if the first consume succeeded.
		Assert.Null(held);
		Assert.Null(error);
	}

	[Fact]
	public void AmazonAndGameroomPurchasesFailAndSendNothing()
	{
		Start();
		int sent = SentCount, failures = 0;
		GL.Inst.PopupMgr.gameObject.AddComponent<AndroidAmazonInAppManager>().Purchase("dia_100", "p", d => Assert.Fail("paid"), e => ++failures);
		GL.Inst.PopupMgr.gameObject.AddComponent<GameroomFacebookInAppManager>().Purchase("dia_100", "p", d => Assert.Fail("paid"), e => ++failures);
		// Both managers fail through their error callbacks before the assertion runs, and neither
		// sends a request to the server.
		Assert.Equal(2, failures);
		Assert.Equal(sent, SentCount);
	}

	[Fact]
	public void BundleCodeDataIsAskedForUnderANewVersionThenReadFromItsSavedFile()
	{
		Play.LoadCodeData();
		int sent = SentCount;
		// load returns the reply's ResCode plus every request sent since the baseline, which is a
		// running total rather than a per-call count.
		Func<int> load = () => Send<JStruct.CommonCBData>(c => GL.Inst.HttpNetMgr.BundleInfoCodeData(c, false)).ResCode + SentCount - sent;
		// With a ResCode of 0, the values 1 and then 1 mean the first call sent a request and the
		// second sent none, reading the saved file instead.
		Assert.Equal(new[] { 1, 1 }, new[] { load(), load() });
		// The saved file may be anywhere below the persistent data folder, and deleting it makes
		// the next load ask again. If no file was saved, the [0] index throws.
		File.Delete(Directory.GetFiles(UnityEngine.Application.persistentDataPath, "BundleInfoCodeData.bytes", SearchOption.AllDirectories)[0]);
		// 2 = ResCode 0 + two requests in all since the baseline.
		Assert.Equal(2, load());
		Assert.True(DM.CodeDataExtractor.IsBundleInfoDataLoad);
	}
}

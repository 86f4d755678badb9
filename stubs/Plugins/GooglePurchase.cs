// Stand-in for the Prime31 Google IAB plugin (billing, answers unpaid): purchases fail unless a test calls GoogleIAB.TestPayNextPurchase().
using System;
using System.Collections.Generic;

namespace Prime31
{
	public class GooglePurchase
	{
		public enum GooglePurchaseState { Purchased, Canceled, Refunded }

		public string orderId;
		public string packageName;
		public string productId;
		public long purchaseTime;
		public GooglePurchaseState purchaseState;
		public string purchaseToken;
		public string developerPayload;
	}

	public static class GoogleIABManager
	{
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
	}

	public static class GoogleIAB
	{
		static bool s_PayNext;
		static int s_LastOrderID;
		// Paid purchases not consumed yet.
		static List<GooglePurchase> s_Owned = new List<GooglePurchase>();

		// For tests only: the next purchaseProduct is paid.
		public static void TestPayNextPurchase()
		{
			s_PayNext = true;
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			if (!s_PayNext)
			{
				// 1: the user cancelled (billing stand-in)
				if (GoogleIABManager.purchaseFailedEvent != null) GoogleIABManager.purchaseFailedEvent("Payment not made (billing stand-in)", 1);
				return;
			}
			s_PayNext = false;
			GooglePurchase purchase = new GooglePurchase();
			purchase.orderId = "stand-in-" + (++s_LastOrderID);
			purchase.packageName = "stand-in";
			purchase.productId = sku;
			purchase.purchaseTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			purchase.purchaseToken = "token-" + purchase.orderId;
			purchase.developerPayload = developerPayload;
			// The same sku can be bought again while still owned; Google Play refuses a second
			// purchase of an unconsumed product as already owned.
			s_Owned.Add(purchase);
			// The event fires before purchaseProduct returns; with the plugin, it comes later,
			// after the Play purchase screen closes.
			if (GoogleIABManager.purchaseSucceededEvent != null) GoogleIABManager.purchaseSucceededEvent(purchase);
		}

		public static void consumeProduct(string sku)
		{
			GooglePurchase purchase = s_Owned.Find(p => p.productId == sku);
			if (purchase == null)
			{
				if (GoogleIABManager.consumePurchaseFailedEvent != null) GoogleIABManager.consumePurchaseFailedEvent("Item not owned");
				return;
			}
			s_Owned.Remove(purchase);
			if (GoogleIABManager.consumePurchaseSucceededEvent != null) GoogleIABManager.consumePurchaseSucceededEvent(purchase);
		}
	}
}

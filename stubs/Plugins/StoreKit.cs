// Stand-in for the Prime31 StoreKit plugin (billing, answers unpaid): purchases fail unless a test calls StoreKitBinding.TestPayNextPurchase().
using System;
using System.Collections.Generic;
using System.Text;

namespace Prime31
{
	public enum StoreKitTransactionState { Purchasing, Purchased, Failed, Restored, Deferred }

	public class StoreKitProduct
	{
		public string productIdentifier;
	}

	public class StoreKitTransaction
	{
		public string productIdentifier;
		public string transactionIdentifier;
		public string base64EncodedTransactionReceipt;
		public StoreKitTransactionState transactionState;
		public int quantity;
	}

	public class StoreKitDownload
	{
	}

	public static class StoreKitManager
	{
		public static Action<List<StoreKitProduct>> productListReceivedEvent;
		public static Action<string> productListRequestFailedEvent;
		public static Action<StoreKitTransaction> purchaseSuccessfulEvent;
		public static Action<string> purchaseCancelledEvent;
		public static Action<string> purchaseFailedEvent;
		public static Action<StoreKitTransaction> transactionUpdatedEvent;
		public static Action<StoreKitTransaction> productPurchaseAwaitingConfirmationEvent;
		public static Action<string> restoreTransactionsFailedEvent;
		public static Action restoreTransactionsFinishedEvent;
		public static Action<List<StoreKitDownload>> paymentQueueUpdatedDownloadsEvent;
	}

	public static class StoreKitBinding
	{
		static bool s_PayNext;
		static int s_LastTransactionID;
		static string s_ApplicationUsername;
		// Paid transactions awaiting finishPendingTransaction.
		static List<StoreKitTransaction> s_Pending = new List<StoreKitTransaction>();

		// For tests only: the next purchaseProduct is paid.
		public static void TestPayNextPurchase()
		{
			s_PayNext = true;
		}

		public static bool canMakePayments()
		{
			// Always true here, while the device's StoreKit reports false when purchases are
			// restricted on it.
			return true;
		}

		public static List<StoreKitTransaction> getAllCurrentTransactions()
		{
			return new List<StoreKitTransaction>(s_Pending);
		}

		public static void requestProductData(string[] productIdentifiers)
		{
			List<StoreKitProduct> products = new List<StoreKitProduct>();
			foreach (string id in productIdentifiers) products.Add(new StoreKitProduct { productIdentifier = id });
			// Answered at once, inside the call, with one product per identifier given and only
			// its identifier set; the App Store answers later and drops identifiers it does not
			// know.
			if (StoreKitManager.productListReceivedEvent != null) StoreKitManager.productListReceivedEvent(products);
		}

		public static void setApplicationUsername(string applicationUsername)
		{
			s_ApplicationUsername = applicationUsername;
		}

		public static void purchaseProduct(string productIdentifier, int quantity)
		{
			if (!s_PayNext)
			{
				if (StoreKitManager.purchaseCancelledEvent != null) StoreKitManager.purchaseCancelledEvent("Payment cancelled (billing stand-in)");
				return;
			}
			s_PayNext = false;
			StoreKitTransaction transaction = new StoreKitTransaction();
			transaction.productIdentifier = productIdentifier;
			transaction.transactionIdentifier = "stand-in-" + (++s_LastTransactionID);
			transaction.base64EncodedTransactionReceipt = Convert.ToBase64String(Encoding.UTF8.GetBytes(transaction.transactionIdentifier + ":" + productIdentifier + ":" + s_ApplicationUsername));
			transaction.transactionState = StoreKitTransactionState.Purchased;
			transaction.quantity = quantity;
			s_Pending.Add(transaction);
			// Purchases are not auto-confirmed: the game finishes them itself.
			if (StoreKitManager.productPurchaseAwaitingConfirmationEvent != null) StoreKitManager.productPurchaseAwaitingConfirmationEvent(transaction);
		}

		public static void finishPendingTransaction(string transactionIdentifier)
		{
			StoreKitTransaction transaction = s_Pending.Find(t => t.transactionIdentifier == transactionIdentifier);
			if (transaction == null) return;
			s_Pending.Remove(transaction);
			if (StoreKitManager.purchaseSuccessfulEvent != null) StoreKitManager.purchaseSuccessfulEvent(transaction);
		}
	}
}

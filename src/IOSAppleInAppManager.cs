/*
 * Bridges the Prime31 StoreKit plugin to the game's `IAppleInAppManager` interface by turning the
 * plugin's static events into one-shot callbacks. Each operation (product request, purchase,
 * consume) stores its callbacks in fields, calls a `StoreKitBinding` method, and waits for the
 * matching event handler to invoke and clear them. A non-null callback field marks that operation
 * as in progress, so only one request of each kind can be outstanding. Purchase success is
 * reported when a transaction awaits confirmation. The caller then passes its identifier to
 * `Consume`, whose callback is fired from the purchase-successful event. Handlers are attached
 * only while the component is enabled.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Prime31;

[AddComponentMenu("Project/Global/Managers/AppleInApp/IOSAppleInAppManager")]
public class IOSAppleInAppManager : MonoBehaviour, IAppleInAppManager
{
	//***********************************************************************************************************
	//
	// Protected Variables
	//
	//***********************************************************************************************************
	protected bool m_IsMakePayments;
	/// <summary>
	/// The succeeded and failed fields of each pair are set together and cleared together, so
	/// either being non-null blocks a new request of that kind.
	/// </summary>
	protected Action<List<StoreKitProduct>> m_ReqProductDataSucceededCallBack;
	protected Action<string> m_ReqProductDataFailedCallBack;
	protected Action<StoreKitTransaction> m_PurchaseSucceededCallBack;
	protected Action<string> m_PurchaseFailedCallBack;
	/// <summary>
	/// Cleared only by `PurchaseSuccessfulEvent`, so a consume that never produces that event
	/// blocks later `Consume` calls.
	/// </summary>
	protected Action<StoreKitTransaction> m_ConsumeSucceededCallBack;

	//***********************************************************************************************************
	//
	// Events
	//
	//***********************************************************************************************************
	protected void OnEnable()
	{
		// The events are static, so the handlers added here must be removed in `OnDisable`; a
		// disabled component then ignores every plugin event, including completions of requests it
		// started.
		StoreKitManager.productListReceivedEvent += ProductListReceivedEvent;
		StoreKitManager.productListRequestFailedEvent += ProductListRequestFailedEvent;
		StoreKitManager.purchaseSuccessfulEvent += PurchaseSuccessfulEvent;
		StoreKitManager.purchaseCancelledEvent += PurchaseCancelledEvent;
		StoreKitManager.purchaseFailedEvent += PurchaseFailedEvent;
		StoreKitManager.transactionUpdatedEvent += TransactionUpdatedEvent;
		StoreKitManager.productPurchaseAwaitingConfirmationEvent += ProductPurchaseAwaitingConfirmationEvent;
		StoreKitManager.restoreTransactionsFailedEvent += RestoreTransactionsFailedEvent;
		StoreKitManager.restoreTransactionsFinishedEvent += RestoreTransactionsFinishedEvent;
		StoreKitManager.paymentQueueUpdatedDownloadsEvent += PaymentQueueUpdatedDownloadsEvent;
	}

	protected void OnDisable()
	{
		StoreKitManager.productListReceivedEvent -= ProductListReceivedEvent;
		StoreKitManager.productListRequestFailedEvent -= ProductListRequestFailedEvent;
		StoreKitManager.purchaseSuccessfulEvent -= PurchaseSuccessfulEvent;
		StoreKitManager.purchaseCancelledEvent -= PurchaseCancelledEvent;
		StoreKitManager.purchaseFailedEvent -= PurchaseFailedEvent;
		StoreKitManager.transactionUpdatedEvent -= TransactionUpdatedEvent;
		StoreKitManager.productPurchaseAwaitingConfirmationEvent -= ProductPurchaseAwaitingConfirmationEvent;
		StoreKitManager.restoreTransactionsFailedEvent -= RestoreTransactionsFailedEvent;
		StoreKitManager.restoreTransactionsFinishedEvent -= RestoreTransactionsFinishedEvent;
		StoreKitManager.paymentQueueUpdatedDownloadsEvent -= PaymentQueueUpdatedDownloadsEvent;
	}

	//***********************************************************************************************************
	//
	// Main
	//
	//***********************************************************************************************************
	public void Init()
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::Init()");

		// Calling this while a request is pending drops its callbacks, and the later event for it
		// finds null fields and is ignored.
		m_IsMakePayments = false;
		m_ReqProductDataSucceededCallBack = null;
		m_ReqProductDataFailedCallBack = null;
		m_PurchaseSucceededCallBack = null;
		m_PurchaseFailedCallBack = null;
		m_ConsumeSucceededCallBack = null;
	}

	public void QueryInventory(Action<List<StoreKitTransaction>> succeededCallBack)
	{
		// The callback runs synchronously, before this method returns.
		succeededCallBack(StoreKitBinding.getAllCurrentTransactions());
	}

	public bool CanMakePayments()
	{
		// Only a true result is cached; a false result is queried again on every call, e.g. false,
		// false, then true, after which the binding is no longer asked.
		if (!m_IsMakePayments)
		{
			m_IsMakePayments = StoreKitBinding.canMakePayments();
		}
		return m_IsMakePayments;
	}

	public void RequestProductData(List<string> productIDList, Action<List<StoreKitProduct>> succeededCallBack, Action<string> failedCallBack)
	{
		// A second request while one is pending is dropped with a warning, and its callbacks are
		// never invoked.
		if (m_ReqProductDataSucceededCallBack != null || m_ReqProductDataFailedCallBack != null)
		{
			GL.Inst.DebugLogWarning("IOSAppleInAppManager::RequestProductData(): Request product data event is already in progress.");
			return;
		}

		m_ReqProductDataSucceededCallBack = succeededCallBack;
		m_ReqProductDataFailedCallBack = failedCallBack;

		StoreKitBinding.requestProductData(productIDList.ToArray());
	}

	public void Purchase(string itemID, string developerPayload, Action<StoreKitTransaction> succeededCallBack, Action<string> failedCallBack)
	{
		if (m_PurchaseSucceededCallBack != null || m_PurchaseFailedCallBack != null)
		{
			GL.Inst.DebugLogWarning("IOSAppleInAppManager::Purchase(): Purchase event is already in progress.");
			return;
		}

		m_PurchaseSucceededCallBack = succeededCallBack;
		m_PurchaseFailedCallBack = failedCallBack;

		// The payload is set as the application username before the purchase starts, with a fixed
		// quantity of one.
		StoreKitBinding.setApplicationUsername(developerPayload);
		StoreKitBinding.purchaseProduct(itemID, 1);
	}

	public void Consume(string transactionIdentifier, Action<StoreKitTransaction> succeededCallBack)
	{
		if (m_ConsumeSucceededCallBack != null)
		{
			GL.Inst.DebugLogWarning("IOSAppleInAppManager::Consume(): Consume event is already in progress.");
			return;
		}

		m_ConsumeSucceededCallBack = succeededCallBack;

		// The callback is stored before the binding call, so an event raised during the call still
		// finds it.
		StoreKitBinding.finishPendingTransaction(transactionIdentifier);
	}

	//***********************************************************************************************************
	//
	// Event Handlers
	//
	//***********************************************************************************************************
	protected void ProductListReceivedEvent(List<StoreKitProduct> productList)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::ProductListReceivedEvent(): " + productList.Count);

		// Both fields are cleared so the next `RequestProductData` is accepted; with no pending
		// request the list is only logged.
		if (m_ReqProductDataSucceededCallBack != null)
		{
			m_ReqProductDataSucceededCallBack(productList);
			m_ReqProductDataSucceededCallBack = null;
			m_ReqProductDataFailedCallBack = null;
		}
	}

	protected void ProductListRequestFailedEvent(string error)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::ProductListRequestFailedEvent(): " + error);

		if (m_ReqProductDataFailedCallBack != null)
		{
			m_ReqProductDataFailedCallBack(error);
			m_ReqProductDataSucceededCallBack = null;
			m_ReqProductDataFailedCallBack = null;
		}
	}

	/// <summary>
	/// Routes the transaction to the pending `Consume` callback rather than to the purchase
	/// callbacks.
	/// </summary>
	protected void PurchaseSuccessfulEvent(StoreKitTransaction transaction)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::purchaseSuccessfulEvent(): " + transaction);

		// You have to consume to notification received event.
		if (m_ConsumeSucceededCallBack != null)
		{
			m_ConsumeSucceededCallBack(transaction);
			m_ConsumeSucceededCallBack = null;
		}
	}

	protected void PurchaseCancelledEvent(string error)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::PurchaseCancelledEvent(): " + error);

		// A cancellation reaches the caller through the same failure callback, with the error
		// string passed through; it is logged twice.
		PurchaseFailedEvent(error);
	}

	protected void PurchaseFailedEvent(string error)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::PurchaseFailedEvent(): " + error);

		if (m_PurchaseFailedCallBack != null)
		{
			// The callback runs before the fields are cleared, so starting a new purchase from
			// inside it is rejected as still in progress.
			m_PurchaseFailedCallBack(error);
			m_PurchaseSucceededCallBack = null;
			m_PurchaseFailedCallBack = null;
		}
	}

	/// <summary>
	/// Only logged; no callback is driven by transaction updates.
	/// </summary>
	protected void TransactionUpdatedEvent(StoreKitTransaction transaction)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::TransactionUpdatedEvent(): " + transaction);
	}

	protected void ProductPurchaseAwaitingConfirmationEvent(StoreKitTransaction transaction)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::ProductPurchaseAwaitingConfirmationEvent(): " + transaction);

		// Purchase success is delivered here, while the transaction is still pending; it stays so
		// until the caller passes its identifier to `Consume`.
		if (m_PurchaseSucceededCallBack != null)
		{
			m_PurchaseSucceededCallBack(transaction);
			m_PurchaseSucceededCallBack = null;
			m_PurchaseFailedCallBack = null;
		}
	}

	/// <summary>
	/// Restore results are only logged; no method here starts a restore.
	/// </summary>
	protected void RestoreTransactionsFailedEvent(string error)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::RestoreTransactionsFailedEvent(): " + error);
	}

	protected void RestoreTransactionsFinishedEvent()
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::RestoreTransactionsFinishedEvent()");
	}

	/// <summary>
	/// Download updates are only logged.
	/// </summary>
	protected void PaymentQueueUpdatedDownloadsEvent(List<StoreKitDownload> downloads)
	{
		GL.Inst.DebugLog("IOSAppleInAppManager::PaymentQueueUpdatedDownloadsEvent(): " + downloads.Count);
	}
}

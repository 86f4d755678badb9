using UnityEngine;
using System;

using Prime31;

/// <summary>
/// Google Play billing through the Prime31 IAB plugin. A paid purchase is consumed at once so the
/// item can be bought again; the caller hears of it when the consume is done.
/// </summary>
public class AndroidGoogleInAppManager : MonoBehaviour, IGoogleInAppManager
{
	protected Action<GooglePurchase> m_PurchaseSucceededCallBack;
	protected Action<string> m_PurchaseFailedCallBack;

	// The plugin's events are static, so they are removed in OnDisable.
	protected void OnEnable()
	{
		GoogleIABManager.purchaseSucceededEvent += PurchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += PurchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += ConsumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += ConsumePurchaseFailedEvent;
	}

	protected void OnDisable()
	{
		GoogleIABManager.purchaseSucceededEvent -= PurchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= PurchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= ConsumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= ConsumePurchaseFailedEvent;
	}

	#region IGoogleInAppManager implements

	public void Init()
	{
	}

	public void Purchase(string itemID, string developerPayload, Action<GooglePurchase> succeededCallBack, Action<string> failedCallBack)
	{
		m_PurchaseSucceededCallBack = succeededCallBack;
		m_PurchaseFailedCallBack = failedCallBack;
		GoogleIAB.purchaseProduct(itemID, developerPayload);
	}

	#endregion

	protected void PurchaseSucceededEvent(GooglePurchase purchase)
	{
		GoogleIAB.consumeProduct(purchase.productId);
	}

	protected void ConsumePurchaseSucceededEvent(GooglePurchase purchase)
	{
		Action<GooglePurchase> succeededCallBack = m_PurchaseSucceededCallBack;
		m_PurchaseSucceededCallBack = null;
		m_PurchaseFailedCallBack = null;
		if (succeededCallBack != null) succeededCallBack(purchase);
	}

	protected void PurchaseFailedEvent(string error, int response)
	{
		ConsumePurchaseFailedEvent(error);
	}

	protected void ConsumePurchaseFailedEvent(string error)
	{
		Action<string> failedCallBack = m_PurchaseFailedCallBack;
		m_PurchaseSucceededCallBack = null;
		m_PurchaseFailedCallBack = null;
		if (failedCallBack != null) failedCallBack(error);
	}
}

using UnityEngine;
using System;

using OneStore;

/// <summary>
/// OneStore billing through the OneStore IAP plugin; the developer payload goes as the payment's
/// tid, which the verified receipt carries back.
/// </summary>
public class AndroidOneInAppManager : MonoBehaviour, IOneInAppManager
{
	#region IOneInAppManager implements

	public void Init()
	{
	}

	public void Purchase(string itemID, string itemName, string developerPayload, Action<IapResponse.Response, IapVerifyReceipt.VerifyReceipt> succeededCallBack, Action<IapError.Error> failedCallBack)
	{
		IapPlugin.RequestPayment(itemID, itemName, developerPayload, succeededCallBack, failedCallBack);
	}

	public void QueryInventory(Action<IapResponse.Response> succeededCallBack, Action<IapError.Error> failedCallBack)
	{
		IapPlugin.RequestPurchaseHistory(succeededCallBack, failedCallBack);
	}

	public void Consume(string productId, Action<IapResponse.Response> succeededCallBack, Action<IapError.Error> failedCallBack)
	{
		IapPlugin.ConsumeProduct(productId, succeededCallBack, failedCallBack);
	}

	#endregion
}

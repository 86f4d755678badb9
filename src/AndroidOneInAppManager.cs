using UnityEngine;
using System;

/// <summary>
/// OneStore billing. The OneStore IAP plugin has no stand-in, so billing is unavailable: every
/// request fails and nothing is sent to the server.
/// </summary>
public class AndroidOneInAppManager : MonoBehaviour, IOneInAppManager
{
	#region IOneInAppManager implements

	public void Init()
	{
	}

	public void Purchase(string itemID, string itemName, string developerPayload, Action<IapResponse.Response, IapVerifyReceipt.VerifyReceipt> succeededCallBack, Action<IapError.Error> failedCallBack)
	{
		failedCallBack(new IapError.Error());
	}

	public void QueryInventory(Action<IapResponse.Response> succeededCallBack, Action<IapError.Error> failedCallBack)
	{
		failedCallBack(new IapError.Error());
	}

	public void Consume(string productId, Action<IapResponse.Response> succeededCallBack, Action<IapError.Error> failedCallBack)
	{
		failedCallBack(new IapError.Error());
	}

	#endregion
}

/*
 * Implements IOneInAppManager by answering every request at once, within the same call, through
 * failedCallBack. succeededCallBack is never called, and Init does nothing.
 */
using UnityEngine;
using System;

/// <summary>
/// OneStore billing where it is not supported: every request fails.
/// </summary>
public class DummyOneInAppManager : MonoBehaviour, IOneInAppManager
{
	#region IOneInAppManager implements

	public void Init()
	{
	}

	public void Purchase(string itemID, string itemName, string developerPayload, Action<IapResponse.Response, IapVerifyReceipt.VerifyReceipt> succeededCallBack, Action<IapError.Error> failedCallBack)
	{
		// The error is a new default instance, so it carries nothing that is set here.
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

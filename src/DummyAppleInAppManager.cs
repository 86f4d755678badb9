using UnityEngine;
using System;
using System.Collections.Generic;

using Prime31;

/// <summary>
/// App Store billing where it is not supported: payments are not allowed, requests fail and no
/// transaction is held.
/// </summary>
public class DummyAppleInAppManager : MonoBehaviour, IAppleInAppManager
{
	#region IAppleInAppManager implements

	public void Init()
	{
	}

	public void QueryInventory(Action<List<StoreKitTransaction>> succeededCallBack)
	{
		succeededCallBack(new List<StoreKitTransaction>());
	}

	public bool CanMakePayments()
	{
		return false;
	}

	public void RequestProductData(List<string> productIDList, Action<List<StoreKitProduct>> succeededCallBack, Action<string> failedCallBack)
	{
		failedCallBack("Not supported.");
	}

	public void Purchase(string itemID, string developerPayload, Action<StoreKitTransaction> succeededCallBack, Action<string> failedCallBack)
	{
		failedCallBack("Not supported.");
	}

	public void Consume(string transactionIdentifier, Action<StoreKitTransaction> succeededCallBack)
	{
	}

	#endregion
}

using UnityEngine;
using System;

/// <summary>
/// Amazon Appstore billing. The Amazon IAP plugin has no stand-in, so billing is unavailable: a
/// purchase fails and nothing is sent to the server.
/// </summary>
public class AndroidAmazonInAppManager : MonoBehaviour, IAmazonInAppManager
{
	#region IAmazonInAppManager implements

	public void Init()
	{
	}

	public void Purchase(string itemID, string developerPayload, Action<AmazonIapData> succeededCallBack, Action<string> failedCallBack)
	{
		failedCallBack("Billing is not available.");
	}

	#endregion
}

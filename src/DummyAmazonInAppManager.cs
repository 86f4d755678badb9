using UnityEngine;
using System;

/// <summary>
/// Amazon Appstore billing where it is not supported: a purchase fails.
/// </summary>
public class DummyAmazonInAppManager : MonoBehaviour, IAmazonInAppManager
{
	#region IAmazonInAppManager implements

	public void Init()
	{
	}

	public void Purchase(string itemID, string developerPayload, Action<AmazonIapData> succeededCallBack, Action<string> failedCallBack)
	{
		failedCallBack("Not supported.");
	}

	#endregion
}

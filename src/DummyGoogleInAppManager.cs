using UnityEngine;
using System;

/// <summary>
/// Google Play billing where it is not supported: a purchase fails.
/// </summary>
public class DummyGoogleInAppManager : MonoBehaviour, IGoogleInAppManager
{
	#region IGoogleInAppManager implements

	public void Init()
	{
	}

	public void Purchase(string itemID, string developerPayload, Action<Prime31.GooglePurchase> succeededCallBack, Action<string> failedCallBack)
	{
		failedCallBack("Not supported.");
	}

	#endregion
}

using UnityEngine;
using System;

/// <summary>
/// Facebook payments where they are not supported: a purchase fails.
/// </summary>
public class DummyFacebookInAppManager : MonoBehaviour, IFacebookInAppManager
{
	#region IFacebookInAppManager implements

	public void Purchase(string itemID, string developerPayload, Action<FBIapData.IPurchaseData> succeededCallBack, Action<string> failedCallBack)
	{
		failedCallBack("Not supported.");
	}

	#endregion
}

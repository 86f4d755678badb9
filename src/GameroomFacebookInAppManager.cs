using UnityEngine;
using System;

/// <summary>
/// Facebook Gameroom payments. The Facebook SDK has no stand-in, so payments are unavailable: a
/// purchase fails and nothing is sent to the server.
/// </summary>
public class GameroomFacebookInAppManager : MonoBehaviour, IFacebookInAppManager
{
	#region IFacebookInAppManager implements

	public void Purchase(string itemID, string developerPayload, Action<FBIapData.IPurchaseData> succeededCallBack, Action<string> failedCallBack)
	{
		failedCallBack("Payments are not available.");
	}

	#endregion
}

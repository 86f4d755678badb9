using UnityEngine;
using System;

/// <summary>
/// Google Play billing. The Prime31 IAB binding has no stand-in, so billing is unavailable: a
/// purchase fails and nothing is sent to the server.
/// </summary>
public class AndroidGoogleInAppManager : MonoBehaviour, IGoogleInAppManager
{
	#region IGoogleInAppManager implements

	public void Init()
	{
	}

	public void Purchase(string itemID, string developerPayload, Action<Prime31.GooglePurchase> succeededCallBack, Action<string> failedCallBack)
	{
		failedCallBack("Billing is not available.");
	}

	#endregion
}

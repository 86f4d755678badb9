using System;

public interface IFacebookInAppManager
{
	/// <summary>
	/// Success gives the purchase that BuyFacebookInAppItem sends to the server.
	/// </summary>
	void Purchase(string itemID, string developerPayload, Action<FBIapData.IPurchaseData> succeededCallBack, Action<string> failedCallBack);
}

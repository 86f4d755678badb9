using System;

public interface IAmazonInAppManager
{
	void Init();
	/// <summary>
	/// Success gives the purchase that BuyAmazonInAppItem sends to the server.
	/// </summary>
	void Purchase(string itemID, string developerPayload, Action<AmazonIapData> succeededCallBack, Action<string> failedCallBack);
}

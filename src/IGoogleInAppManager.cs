using System;
using Prime31;

public interface IGoogleInAppManager
{
	void Init();
	/// <summary>
	/// Success gives the purchase that BuyGoogleInAppItem sends to the server.
	/// </summary>
	void Purchase(string itemID, string developerPayload, Action<GooglePurchase> succeededCallBack, Action<string> failedCallBack);
}

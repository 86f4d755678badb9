/*
 * Store billing where Purchase, QueryInventory and Consume each take separate success and failure
 * callbacks, with failures given as IapError.Error.
 */
using System;

public interface IOneInAppManager
{
	void Init();
	void Purchase(string itemID, string itemName, string developerPayload, Action<IapResponse.Response, IapVerifyReceipt.VerifyReceipt> succeededCallBack, Action<IapError.Error> failedCallBack);
	void QueryInventory(Action<IapResponse.Response> succeededCallBack, Action<IapError.Error> failedCallBack);
	void Consume(string productId, Action<IapResponse.Response> succeededCallBack, Action<IapError.Error> failedCallBack);
}

/*
 * Declares the App Store purchase flow over Prime31 StoreKit types: setup, the payment check,
 * product lookup, purchase, reading pending transactions and consuming them, with results returned
 * through callbacks.
 */
using System;
using System.Collections.Generic;
using Prime31;

public interface IAppleInAppManager
{
	void Init();
	void QueryInventory(Action<List<StoreKitTransaction>> succeededCallBack);
	bool CanMakePayments();
	void RequestProductData(List<string> productIDList, Action<List<StoreKitProduct>> succeededCallBack, Action<string> failedCallBack);
	void Purchase(string itemID, string developerPayload, Action<StoreKitTransaction> succeededCallBack, Action<string> failedCallBack);
	void Consume(string transactionIdentifier, Action<StoreKitTransaction> succeededCallBack);
}

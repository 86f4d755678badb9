// Stand-in for the Prime31 Google IAB plugin's purchase record (billing): plain data, src makes none.
namespace Prime31
{
	public class GooglePurchase
	{
		public enum GooglePurchaseState { Purchased, Canceled, Refunded }

		public string orderId;
		public string packageName;
		public string productId;
		public long purchaseTime;
		public GooglePurchaseState purchaseState;
		public string purchaseToken;
		public string developerPayload;
	}
}

// Stand-in for the OneStore IAP plugin's data (billing): plain response, receipt and error records, src makes none.
public class IapResponse
{
	public class Result
	{
		public string txid;
		public string receipt;
	}

	public class Response
	{
		public Result result;
	}

	public class Product
	{
		public string id;
		public int price;
		public string startDate;
	}
}

public class IapVerifyReceipt
{
	public class Product
	{
		public string product_id;
		public string tid;
		public int charge_amount;
		public string log_time;
	}

	public class VerifyReceipt
	{
		public Product[] product;
	}
}

public class IapError
{
	public class Error
	{
	}
}

namespace OneStore
{
	// The plugin's namespace: BuyOneInAppItem.cs imports it but names nothing in it.
	public static class IapPlugin
	{
	}
}

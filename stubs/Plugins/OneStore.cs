// Stand-in for the OneStore IAP plugin (billing, answers unpaid): purchases fail unless a test calls IapPlugin.TestPayNextPurchase(price).
using System;
using System.Collections.Generic;
using System.Text;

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
	public static class IapPlugin
	{
		static bool s_PayNext;
		static int s_NextPrice;
		static int s_LastTxID;
		// Paid purchases not consumed yet, by product id.
		static Dictionary<string, IapResponse.Response> s_Owned = new Dictionary<string, IapResponse.Response>();

		// For tests only: the next RequestPayment is paid, at the product's price.
		public static void TestPayNextPurchase(int price)
		{
			s_PayNext = true;
			s_NextPrice = price;
		}

		// A paid payment answers with its receipt already verified.
		public static void RequestPayment(string productId, string productName, string tid, Action<IapResponse.Response, IapVerifyReceipt.VerifyReceipt> succeeded, Action<IapError.Error> failed)
		{
			if (!s_PayNext)
			{
				failed(new IapError.Error());
				return;
			}
			s_PayNext = false;
			IapResponse.Response response = new IapResponse.Response { result = new IapResponse.Result { txid = "stand-in-" + (++s_LastTxID) } };
			response.result.receipt = Convert.ToBase64String(Encoding.UTF8.GetBytes(response.result.txid + ":" + productId + ":" + tid));
			s_Owned[productId] = response;
			IapVerifyReceipt.Product product = new IapVerifyReceipt.Product { product_id = productId, tid = tid, charge_amount = s_NextPrice, log_time = DateTime.Now.ToString("yyyyMMddHHmmss") };
			succeeded(response, new IapVerifyReceipt.VerifyReceipt { product = new IapVerifyReceipt.Product[] { product } });
		}

		// Answers one owned purchase, or a response without result when none is owned.
		public static void RequestPurchaseHistory(Action<IapResponse.Response> succeeded, Action<IapError.Error> failed)
		{
			foreach (IapResponse.Response response in s_Owned.Values)
			{
				succeeded(response);
				return;
			}
			succeeded(new IapResponse.Response());
		}

		public static void ConsumeProduct(string productId, Action<IapResponse.Response> succeeded, Action<IapError.Error> failed)
		{
			IapResponse.Response response;
			if (s_Owned.Remove(productId, out response)) succeeded(response);
			else failed(new IapError.Error());
		}
	}
}

// Stand-in for the Amazon in-app purchasing SDK, as AmazonIAPEventListener reads it: requests
// answer through the static events. Every purchase answers FAILED; only a test's own call
// (PayNextPurchases) makes one succeed. A product query answers with the registered products and
// fails with none.
using System;
using System.Collections.Generic;

namespace com.amazon.device.iap.cpt
{
	public class AmazonUserData
	{
		public string UserId;
		public string Marketplace;
	}

	public class PurchaseReceipt
	{
		public string ReceiptId;
		public long CancelDate;
		public long PurchaseDate;
		public string Sku;
		public string ProductType;
	}

	public class ProductData
	{
		public string Sku;
		public string Price;
	}

	public class GetUserDataResponse
	{
		public string RequestId;
		public string Status;
		public AmazonUserData AmazonUserData;
	}

	public class PurchaseResponse
	{
		public string RequestId;
		public string Status;
		public AmazonUserData AmazonUserData;
		public PurchaseReceipt PurchaseReceipt;
	}

	public class GetProductDataResponse
	{
		public string RequestId;
		public string Status;
		public Dictionary<string, ProductData> ProductDataMap;
		public List<string> UnavailableSkus;
	}

	public class GetPurchaseUpdatesResponse
	{
		public string RequestId;
		public string Status;
		public AmazonUserData AmazonUserData;
		public List<PurchaseReceipt> Receipts;
		public bool HasMore;
	}

	public static class AmazonIAPManager
	{
		static bool pays;
		static readonly AmazonUserData user = new AmazonUserData { UserId = "local-user", Marketplace = "local" };

		/// <summary>Product id to price, as the store lists them.</summary>
		public static readonly Dictionary<string, string> products = new Dictionary<string, string>();

		public static event Action<GetUserDataResponse> GetUserDataResponseEvent;
		public static event Action<PurchaseResponse> PurchaseResponseEvent;
		public static event Action<GetProductDataResponse> GetProductDataResponseEvent;
		public static event Action<GetPurchaseUpdatesResponse> GetPurchaseUpdateResponseEvent;

		internal static void PayNextPurchases(bool pay) { pays = pay; }

		static string NewRequestId() { return Guid.NewGuid().ToString("N"); }

		public static void GetUserData()
		{
			// Answers at once, before the call returns, and always SUCCESSFUL with one fixed local
			// user; the real SDK answers later through its event and can fail.
			GetUserDataResponseEvent?.Invoke(new GetUserDataResponse { RequestId = NewRequestId(), Status = "SUCCESSFUL", AmazonUserData = user });
		}

		public static void GetProductData(string[] skus)
		{
			var map = new Dictionary<string, ProductData>();
			var missing = new List<string>();
			foreach (string sku in skus)
				if (products.ContainsKey(sku)) map[sku] = new ProductData { Sku = sku, Price = products[sku] };
				else missing.Add(sku);
			GetProductDataResponseEvent?.Invoke(new GetProductDataResponse
			{
				RequestId = NewRequestId(), Status = map.Count > 0 ? "SUCCESSFUL" : "FAILED", ProductDataMap = map, UnavailableSkus = missing
			});
		}

		public static void Purchase(string sku)
		{
			long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			// Raised synchronously here, with a receipt only when paying; the real SDK raises it
			// after the store's purchase flow ends.
			PurchaseResponseEvent?.Invoke(new PurchaseResponse
			{
				RequestId = NewRequestId(), Status = pays ? "SUCCESSFUL" : "FAILED", AmazonUserData = user,
				PurchaseReceipt = pays ? new PurchaseReceipt { ReceiptId = NewRequestId(), PurchaseDate = now, Sku = sku, ProductType = "CONSUMABLE" } : null
			});
		}
	}
}

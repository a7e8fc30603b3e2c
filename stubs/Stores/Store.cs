// Stand-in for the store billing SDKs of Google Play, Apple's App Store and the Windows Phone
// Store. Every store answers unpaid: a purchase ends failed, and only a test's own call
// (PayNextPurchases) makes one succeed. A product query answers with the products the host or a
// test registered, and fails with none.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Store
{
	public static readonly Store GooglePlay = new Store("Google Play");
	public static readonly Store AppStore = new Store("App Store");
	public static readonly Store WindowsPhone = new Store("Windows Phone Store");

	readonly string storeName;
	bool pays;

	/// <summary>Product id to price, as the store lists them.</summary>
	public readonly Dictionary<string, string> products = new Dictionary<string, string>();
	public bool purchasesEnabled = true;

	Store(string storeName) { this.storeName = storeName; }

	internal void PayNextPurchases(bool pay) { pays = pay; }

	public void QueryProducts(string[] productIds, Action<Dictionary<string, string>> success, Action<string> failure)
	{
		var found = new Dictionary<string, string>();
		foreach (string id in productIds)
			if (products.ContainsKey(id)) found[id] = products[id];
		if (found.Count > 0) success(found);
		else failure("No products");
	}

	public void Purchase(string productId, Action<string, string> success, Action<string> failure)
	{
		Debug.Log(storeName + ": purchase " + productId);
		if (pays) success("receipt-" + Guid.NewGuid().ToString("N"), "signature");
		else failure("Payment declined");
	}
}

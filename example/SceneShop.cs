// SceneShop: the shop with its load component, its links and the five tabs as cShop indexes them,
// each cell with the price and quantity of its cShop.Buy* and its buy button. The bundles (buy
// buttons holding their labels) and the free shop (holding its banner) start hidden.
using System.Collections.Generic;
using UnityEngine;

public static class SceneShop
{
	public static void Build()
	{
		// The shop's root carries eShopSceneLoad, and the references component and all its filled
		// children are built beneath it.
		GameObject shop = Host.Child(null, "Shop", typeof(eShopSceneLoad));
		// Each length sets how many items Fill builds for that field, and Tabs reads prices[i] and
		// quantities[i] for every tab, so each array passed below must be at least as long as its
		// tab count here.
		pUIShopReferences refs = Host.Fill<pUIShopReferences>(shop, "UIShopReferences", new Dictionary<string, int>
		{
			{ "coinsTabs", 5 }, { "bucksTabs", 4 }, { "TokensTabs", 3 }, { "potionsTabs", 3 }, { "goldBarsTabs", 3 }, { "tabTitles", 5 }
		});
		// For example, coins tab 2 gets price 9.99, quantity 650 and product coins50 + 2.
		Tabs(refs.coinsTabs, eBuyShopItem.Product.coins50, new[] { 0.99f, 4.99f, 9.99f, 19.99f, 49.99f }, new[] { 50, 300, 650, 1500, 4000 });
		Tabs(refs.bucksTabs, eBuyShopItem.Product.bucks10, new[] { 1.99f, 4.99f, 9.99f, 19.99f }, new[] { 10, 30, 75, 200 });
		Tabs(refs.TokensTabs, eBuyShopItem.Product.tokens15, new[] { 4.99f, 9.99f, 19.99f }, new[] { 15, 35, 100 });
		Tabs(refs.potionsTabs, eBuyShopItem.Product.potions1, new[] { 0.99f, 1.99f, 4.99f }, new[] { 1, 4, 15 });
		Tabs(refs.goldBarsTabs, eBuyShopItem.Product.goldBars200, new[] { 4.99f, 9.99f, 19.99f }, new[] { 200, 500, 1200 });
		refs.iBundle.AddComponent<eBuyShopItem>().product = eBuyShopItem.Product.iBundle;
		refs.eBundle.AddComponent<eBuyShopItem>().product = eBuyShopItem.Product.eBundle;
		refs.camera.AddComponent<Camera>();
		refs.freeShopDefaultBanner.AddComponent<UISprite>().spriteName = "free_shop_banner";
		// Re-parenting each bundle's labels and images under its buy button means hiding the
		// button below also hides them.
		Under(refs.iBundle, refs.iBundleItemLbl2, refs.iBundleItemLbl3, refs.iBundleItemImg2, refs.iBundleItemImg3);
		Under(refs.eBundle, refs.eBundleItemLblCoins, refs.eBundleItemLblBucks, refs.eBundleItemLblPotions, refs.eBundleItemLblTokens, refs.eBundleItemLblPrice);
		Under(refs.offerWallUI, refs.freeShopDefaultBanner.transform, refs.lblfreeShopCoins);
		refs.iBundle.SetActive(false);
		refs.eBundle.SetActive(false);
		refs.offerWallUI.SetActive(false);
	}

	/// <summary>
	/// Tab i sells product first + i, so a tab's products must follow first consecutively in
	/// eBuyShopItem.Product.
	/// </summary>
	static void Tabs(pShopTabRef[] tabs, eBuyShopItem.Product first, float[] prices, int[] quantities)
	{
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].price = prices[i];
			tabs[i].Qunatity = quantities[i];
			tabs[i].buyBtnValues.product = first + i;
			tabs[i].cutPrice.AddComponent<UISprite>().spriteName = "cut_price";
			tabs[i].saleBanner.AddComponent<UISprite>().spriteName = "sale_banner";
		}
	}

	static void Under(GameObject parent, params Component[] items)
	{
		// Setting transform.parent keeps each item's world position.
		foreach (Component item in items) item.transform.parent = parent.transform;
	}
}

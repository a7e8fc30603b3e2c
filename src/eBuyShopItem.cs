/*
 * Passes a tap on a shop button to the cShop buy method for the product set in the inspector.
 * isSale is passed only to the methods that take it.
 */
using UnityEngine;

/// <summary>
/// A shop cell's buy button: buys its product, at the sale price when isSale is set.
/// </summary>
public class eBuyShopItem : MonoBehaviour
{
	/// <summary>
	/// Unity saves an enum field as its number, so inserting or reordering values changes which
	/// product existing buttons buy.
	/// </summary>
	public enum Product
	{
		coins50, coins300, coins650, coins1500, coins4000,
		bucks10, bucks30, bucks75, bucks200,
		tokens15, tokens35, tokens100,
		potions1, potions4, potions15,
		goldBars200, goldBars500, goldBars1200,
		iBundle, eBundle, bBundle, starterBundle, bronzeKey
	}

	public Product product = Product.coins50;
	/// <summary>
	/// Has no effect for coins50, bucks10, potions1, potions4, the bundles and the bronze key,
	/// because their methods take no sale flag.
	/// </summary>
	public bool isSale = false;

	void OnClick()
	{
		// With no default case, a value that has no case here does nothing on tap.
		switch (product)
		{
			case Product.coins50: cShop.Buy50Coins(); break;
			case Product.coins300: cShop.Buy300Coins(isSale); break;
			case Product.coins650: cShop.Buy650Coins(isSale); break;
			case Product.coins1500: cShop.Buy1500Coins(isSale); break;
			case Product.coins4000: cShop.Buy4000Coins(isSale); break;
			case Product.bucks10: cShop.Buy10Bucks(); break;
			case Product.bucks30: cShop.Buy30Bucks(isSale); break;
			case Product.bucks75: cShop.Buy75Bucks(isSale); break;
			case Product.bucks200: cShop.Buy200Bucks(isSale); break;
			case Product.tokens15: cShop.Buy15Tokens(isSale); break;
			case Product.tokens35: cShop.Buy35Tokens(isSale); break;
			case Product.tokens100: cShop.Buy100Tokens(isSale); break;
			case Product.potions1: cShop.Buy1Potions(); break;
			case Product.potions4: cShop.Buy4Potions(); break;
			case Product.potions15: cShop.Buy15Potions(isSale); break;
			case Product.goldBars200: cShop.Buy200GoldeBars(isSale); break;
			case Product.goldBars500: cShop.Buy500GoldeBars(isSale); break;
			case Product.goldBars1200: cShop.Buy1200GoldeBars(isSale); break;
			case Product.iBundle: cShop.BuyIBundle(); break;
			case Product.eBundle: cShop.BuyEBundle(); break;
			case Product.bBundle: cShop.BuyBBundle(); break;
			case Product.starterBundle: cShop.BuyStarterBundle(); break;
			case Product.bronzeKey: cShop.BuyBronzeKey(); break;
		}
	}
}

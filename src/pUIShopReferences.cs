/*
 * Holds, as public fields, the shop's scene links: tab cell arrays for coins, bucks, tokens,
 * potions and gold bars, their count labels, scroll and drag parts, the free shop's views and two
 * bundle panels; it runs no code.
 */
using UnityEngine;

/// <summary>
/// The shop's UI links: the five tabs of cells, the currency labels, the bundles and the free shop.
/// </summary>
public class pUIShopReferences : MonoBehaviour {
	/// <summary>
	/// The five tab arrays are separate fields, one per item kind, rather than one array indexed by
	/// kind.
	/// </summary>
	public pShopTabRef[] coinsTabs;
	public pShopTabRef[] bucksTabs;
	public pShopTabRef[] TokensTabs;
	public pShopTabRef[] potionsTabs;
	public pShopTabRef[] goldBarsTabs;

	public GameObject[] tabTitles;
	public UIDragObject dragComp;
	public GameObject bottomRightBound;
	public GameObject scrollDetector;
	public GameObject countsGroup;
	public GameObject camera;
	public UISprite glow_right;
	public UISprite title;

	public UILabel lblCoins;
	public UILabel lblBucks;
	public UILabel lblTokens;
	public UILabel lblPotion;
	public UILabel lblGoldBars;

	public GameObject scrollUI;
	public GameObject offerWallUI;
	public GameObject freeShopDefaultBanner;
	public UILabel lblfreeShopCoins;

	public GameObject iBundle;
	public UILabel iBundleItemLbl2;
	public UILabel iBundleItemLbl3;
	public UISprite iBundleItemImg2;
	public UISprite iBundleItemImg3;

	public GameObject eBundle;
	public UILabel eBundleItemLblCoins;
	public UILabel eBundleItemLblBucks;
	public UILabel eBundleItemLblPotions;
	public UILabel eBundleItemLblTokens;
	public UILabel eBundleItemLblPrice;
}

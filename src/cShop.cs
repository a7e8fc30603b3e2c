/*
 * Runs the in-app purchase shop. It starts the platform store through MSShopManager, binds to the
 * shop UI when it opens, sets sale flags and shown prices, and starts purchases by product id. It
 * also grants currencies when the store reports success. OnOpen must run first, because it stores
 * the UI references that most other methods read. Each Buy method picks a productIds index and a
 * list price and calls Purchase, which keeps the pid and price in static fields for the store
 * callbacks. PurchaseComplete matches the returned id, grants items through the Add methods that
 * also keep running purchase totals, then saves and reports. OnClose drops the references.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using System.Linq;
using Debug = DebugUtility.Debug;


/// <summary>
/// All state is static, so only one shop session and one pending purchase are tracked at a time.
/// </summary>
public static class  cShop
{
	#region Vars
	/// <summary>
	/// Holds the product id of the last purchase that Purchase started. The fail and cancel
	/// handlers report this id to analytics. A second Purchase before the store answers overwrites
	/// it.
	/// </summary>
	private static string currentPid  = string.Empty;
	/// <summary>
	/// Holds the list price passed to Purchase, which is sent to analytics on success. For example,
	/// Buy300Coins(true) stores 3.99.
	/// </summary>
	public  static float currentItemPrice = 0;
	/// <summary>
	/// Set from the active kit in OnOpen and set to null in OnClose. RefreshLabels and
	/// SnapCameraToTab check it for null; most other methods read it directly and need the shop to
	/// be open.
	/// </summary>
	public  static pUIShopReferences refs = null;
	/// <summary>
	/// The percentage taken off a tab's price when its sale flag is on. With 20, a price of 4.99
	/// becomes 3.992 and is shown as $3.99.
	/// </summary>
	private const float SaleDiscountAmount = 20f;
	
	/// <summary>
	/// refers to if shop is opened because the free currency moements fillup and free shop opens up
	/// </summary>
	public static bool isFreeShopRedirect = false;
	/// <summary>
	/// True while the free-shop view is shown. ShowFreeShopUI and the redirect path of OnOpen set
	/// it; HideFreeShopUI and OnClose clear it.
	/// </summary>
	public static bool isFreeShopOpen = false;
    /// <summary>
    /// True on Saturday or Sunday by the device's local clock. It is one of the triggers for the
    /// half-tab sale in SetSale and for the E bundle in SetBundlesData.
    /// </summary>
    static bool IsWeekend
    {
        get
        {
            return System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday || System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday;
        }
    }
    /// <summary>
    /// this 2d array has counts of 4 commodities
    /// first dim = lower check bound values = 0,10,0,30 
    /// second dim = upper check bound values = 5,100,5,200
    /// </summary>
    public static int[,] itemsCheckValueLst = new int[2, 4] { { 0, 10, 0, 30 }, { 5, 100, 5, 200 } };
	/// <summary>
	/// The quantity offered for each commodity when GetBundleType picks it, in the same column
	/// order as itemsCheckValueLst: potions 3, bucks 15, spin tokens 8, gold bars 30.
	/// </summary>
	public static int[] itemsValueLst       = new int[4]    { 3, 15, 8, 30 };
	/// <summary>
	/// Set by SetBundlesData and by the failure path of BuyIBundle. AdjustScrollAndPrices reads it
	/// to choose the scroll bounds.
	/// </summary>
	public  static bool isBundleEnabled     = false;
	/// <summary>
	/// Holds the result of the latest GetBundleType call made from SetBundlesData, and is null when
	/// fewer than two items qualify. BuyIBundle copies it into the buy queue.
	/// </summary>
	public  static mBundleItems[] bundleItems = null;
    /// <summary>
    /// A side output of GetItemNamesFromUI: the default bundle quantity for the sprite it last
    /// resolved. PurchaseCompletIBundle reads it right after that call.
    /// </summary>
    private static int quantityFromUI = 0;
	/// <summary>
	/// A tab to scroll to once. SnapCameraToTab resets it to none after a successful snap; an early
	/// return leaves the request pending for the next OnOpen.
	/// </summary>
	private static ShopCameraSnapTabs shopCameraSnap = ShopCameraSnapTabs.none;
	
	/// <summary>
	/// The product I ds.
	/// </summary>
	public static string[] productIds = new string[] 
	{
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v50",
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v300",
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v650",
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v1500",
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v4000",
		
		//SALE
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v50",
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v300",
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v650",
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v1500",
		"com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v4000",
		
		/////////////////////////////////////////////////////////
		"com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v200",
		"com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v30",
		"com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v75",
		"com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v10",
		
		//SALE
		"com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v200",
		"com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v30",
		"com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v75",
		/////////////////////////////////////////////////////////
		
		"com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v100",
		"com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v15",
		"com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v35",
		
		//SALE
		"com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v100",
		"com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v15",
		"com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v35",
		/////////////////////////////////////////////////////////
		
		"com.lorrevex.coin.party.jurassic.dozer.google.bronzekey_d0_v1",

		"com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v1",	
		"com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v4",
		"com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v15",
		//SALE
		"com.lorrevex.coin.party.jurassic.dozer.google.potions_d20_v15",
		
		"com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v200",	
        "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v200",		
		"com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v500",
        "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v500",
		"com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v1200",
		"com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v1200",
		
		"com.lorrevex.coin.party.jurassic.dozer.google.ibundle",
		"com.lorrevex.coin.party.jurassic.dozer.google.ebundle",
		"com.lorrevex.coin.party.jurassic.dozer.google.bbundle",
        "com.lorrevex.coin.party.jurassic.dozer.google.starterpack"
	};
	#endregion
	
	#region public methods
	/// <summary>
	/// Starts the store for the current platform and hooks this class's handlers to its events. The
	/// handlers are added with +=, so each further call adds them again and they would then run
	/// once per call. Platforms other than the four listed start no store, but the handlers are
	/// still hooked.
	/// </summary>
	public static void Initialize()
	{
		if(gSimulation.platform == gSimulation.Platform.Apple)
		{
			MSShopManager.InitializeIOS(productIds);
		}
		else if(gSimulation.platform == gSimulation.Platform.Google)
		{
			MSShopManager.InitializeGoogle(gSimulation.googleKey);
		}
		else if(gSimulation.platform == gSimulation.Platform.Amazon)
		{
			MSShopManager.InitializeAmazon(productIds);	
		}
		else if(gSimulation.platform == gSimulation.Platform.WP8)
		{
			MSShopManager.InitializeWP8();
		}

		MSShopManager.networkUnavailableListeners	+= NetworkUnavailable;
		MSShopManager.purchasesDisabledListeners	+= PurchasesDisabled;
		MSShopManager.purchaseSuccessListeners		+= PurchaseComplete;
		MSShopManager.purchaseFailedListeners		+= PurchaseFailed;
		MSShopManager.purchaseCanceledListeners		+= PurchaseCanceled;

		// Clears any pending free-shop redirect so the next OnOpen shows the normal shop.
		isFreeShopRedirect = false;
	}
	
	/// <summary>
	/// Binds the shop to the opened kit and builds its UI. refs must be found first because every
	/// later step reads it. SetSale runs before UpdateTabsUI because UpdateTabsUI reads the
	/// isSaleEnabled flags that SetSale sets.
	/// </summary>
	public static void OnOpen(GameObject activeKit)
	{
		// The kit needs a direct child named UIShopReferences that carries a pUIShopReferences
		// component.
		refs = activeKit.transform.FindChild("UIShopReferences").GetComponent<pUIShopReferences>();

		UpdateTabTitlesTextures();

		RefreshLabels();
		Resources.UnloadUnusedAssets();

		cAnalyticsInterface.BankOpen();
		// A redirect opens the free-shop view instead of the normal list. Only the normal path
		// calls SetBundlesData, so on a redirect isBundleEnabled keeps its previous value.
		if(isFreeShopRedirect)
		{
			ShowFreeShopUI();
			isFreeShopOpen = true;
		}
		else
		{
			SetBundlesData();
			isFreeShopOpen = false;
		}
		// Runs after the bundle choice because the scroll bounds depend on isBundleEnabled.
		AdjustScrollAndPrices();

		//This is here because before calling CashOpen() the first time, we do not know whats the 'sender'
		//that opend the Cash shop.
		if(shopCameraSnap != ShopCameraSnapTabs.none)
		{
			SnapCameraToTab();
		}
        SetSale();
		UpdateTabsUI();
		cLoadingView.Hide();
	}


    /// <summary>
    /// Turns on sale flags for tabs in all five groups. When cSaleSettings.isWeekendSale is 0,
    /// every tab goes on sale, but only during a valid event sale. Otherwise, a weekend or an event
    /// sale marks half of each group: the upper half for players with no recorded payment and the
    /// lower half for paying players. This method only ever assigns true, so it clears no flag.
    /// </summary>
    public static void SetSale()
    {
        if (cSaleSettings.isWeekendSale == 0)
        {
            if (cEventsManager.IsEventSaleValid())
            {
                for (int i = 0; i < refs.coinsTabs.Length; i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < refs.bucksTabs.Length; i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < refs.potionsTabs.Length; i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < refs.TokensTabs.Length; i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < refs.goldBarsTabs.Length; i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
        }
        else if (IsWeekend || cEventsManager.IsEventSaleValid())
        {
            if(!cMasterPrefs.Instance.PaidUserEventSent)
            {
                // The upper half starts at Length/2 rounded down. For 5 tabs, indexes 2, 3 and 4
                // go on sale.
                for (int i = refs.coinsTabs.Length/2; i < refs.coinsTabs.Length; i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = refs.bucksTabs.Length/2; i < refs.bucksTabs.Length; i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = refs.potionsTabs.Length / 2; i < refs.potionsTabs.Length; i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = refs.TokensTabs.Length / 2; i < refs.TokensTabs.Length; i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = refs.goldBarsTabs.Length / 2; i < refs.goldBarsTabs.Length; i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
            else
            {
                // The lower half runs up to ceil(Length/2). For 5 tabs that is indexes 0, 1 and 2;
                // for 4 tabs, 0 and 1. With an odd count, the middle tab belongs to both halves.
                for (int i = 0; i < Mathf.CeilToInt(refs.coinsTabs.Length/2f); i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < Mathf.CeilToInt(refs.bucksTabs.Length/2f); i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < Mathf.CeilToInt(refs.potionsTabs.Length/2f); i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < Mathf.CeilToInt(refs.TokensTabs.Length/2f); i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < Mathf.CeilToInt(refs.goldBarsTabs.Length/2f); i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
        }
    }

    /// <summary>
    /// Enables camera to snapp to a specific tab for 1 time.
    /// </summary>
    /// <param name="snap_">Snap_.</param>
    public static void SetCameraSnap(ShopCameraSnapTabs snap_)
    {
        shopCameraSnap = snap_;
    }

    /// <summary>
    /// Scrolls the shop so that the title of the requested tab comes into view, then clears the
    /// request. It does nothing unless the shop UI is active and its references exist, and it
    /// ignores enum values outside the tabTitles range.
    /// </summary>
    public static void SnapCameraToTab()
    {
        if (cUI.activeId != cUI.UI.shop || refs == null || refs.tabTitles == null || refs.dragComp == null)
        {
            return;
        }

        // The enum's integer value is used as the index into tabTitles, so the enum order must
        // match the order of the tab titles.
        int targetTab = (int)shopCameraSnap;

        if (targetTab < 0 || targetTab >= refs.tabTitles.Length)
        {
            return;
        }

        Vector3 currentPos = refs.dragComp.gameObject.transform.position;

        // The target for the drag object sits 0.75 world units below the tab title's y.
        float yOffset = -0.75f;

        float offsetY = refs.tabTitles[targetTab].transform.position.y + yOffset;

        Vector3 destPos = new Vector3(currentPos.x, offsetY, currentPos.z);
        // Springs the drag object toward the target with strength 2. ignoreTimeScale keeps it
        // moving when Time.timeScale is 0, and worldSpace matches the world-space target computed
        // above.
        SpringPosition spPos = SpringPosition.Begin(refs.dragComp.gameObject, destPos, 2);
        spPos.ignoreTimeScale = true;
        spPos.worldSpace = true;

        // The request is consumed here, so later opens don't snap again unless SetCameraSnap is
        // called.
        shopCameraSnap = ShopCameraSnapTabs.none;
    }
    
    /// <summary>
    /// Writes each tab's price and bonus labels. A sale cuts the price by SaleDiscountAmount
    /// percent and shows the cut-price and banner objects. The bonus percent compares the tab's
    /// quantity with a base rate per whole dollar: 50 coins, 5 bucks, 3 tokens, 1 potion or 30 gold
    /// bars.
    /// </summary>
    private static void UpdateTabsUI()
    {
        // COINS
        for (int i = 0; i < refs.coinsTabs.Length; i++)
        {
            float price = refs.coinsTabs[i].price;

            // The cut-price object is hidden first, so a tab whose flag is off shows no leftover
            // strike-through.
            NGUITools.SetActive(refs.coinsTabs[i].cutPrice, false);
            
            if(refs.coinsTabs[i].isSaleEnabled)
            {
                // For example, 4.99 - 0.0499 × 20 = 3.992, which rounding to 2 places shows as
                // $3.99.
                price -= (price / 100f) * SaleDiscountAmount;
                NGUITools.SetActive(refs.coinsTabs[i].cutPrice, true);
            }
            
            NGUITools.SetActive(refs.coinsTabs[i].saleBanner, refs.coinsTabs[i].isSaleEnabled);
            refs.coinsTabs[i].priceLbl.text = "$" + System.Math.Round(price, 2);

            // The base amount uses the price rounded up to whole dollars. 300 coins at 4.99 gives
            // a base of 50 × 5 = 250, and (300 - 250) / 250 reads 20% Extra. On sale, 3.992 rounds
            // up to 4, the base is 200, and the label reads 50% Extra.
            int priceMetric = 50 * (int) Mathf.Ceil(price);
            float metricFractionDifference = (float)(refs.coinsTabs[i].Qunatity - priceMetric) / priceMetric;
            float percentDifference = metricFractionDifference * 100f;

            // The int cast truncates toward zero, so 33.9 is shown as 33%.
            refs.coinsTabs[i].percentageExtraLabel.text = ((int)percentDifference).ToString() + "% Extra";
        }
        // BUCKS
        for (int i = 0; i < refs.bucksTabs.Length; i++)
        {
            float price = refs.bucksTabs[i].price;
            NGUITools.SetActive(refs.bucksTabs[i].cutPrice, false);
            
            if(refs.bucksTabs[i].isSaleEnabled)
            {
                price -= (price / 100) * SaleDiscountAmount;
                NGUITools.SetActive(refs.bucksTabs[i].cutPrice, true);
            }
            
            NGUITools.SetActive(refs.bucksTabs[i].saleBanner, refs.bucksTabs[i].isSaleEnabled);
            refs.bucksTabs[i].priceLbl.text = "$" + System.Math.Round(price, 2);

            int priceMetric = 5 * (int) Mathf.Ceil(price);
            float metricFractionDifference = (float)(refs.bucksTabs[i].Qunatity - priceMetric) / priceMetric;
            float percentDifference = metricFractionDifference * 100f;

            refs.bucksTabs[i].percentageExtraLabel.text =  ((int)percentDifference).ToString() + "% Extra";
        }
        // TOKENS
        for (int i = 0; i < refs.TokensTabs.Length; i++)
        {
            float price = refs.TokensTabs[i].price;
            NGUITools.SetActive(refs.TokensTabs[i].cutPrice, false);
            
            if(refs.TokensTabs[i].isSaleEnabled)
            {
                price -= (price / 100) * SaleDiscountAmount;
                NGUITools.SetActive(refs.TokensTabs[i].cutPrice, true);
            }
            
            NGUITools.SetActive(refs.TokensTabs[i].saleBanner, refs.TokensTabs[i].isSaleEnabled);
            refs.TokensTabs[i].priceLbl.text = "$" + System.Math.Round(price, 2);

            int priceMetric = 3 * (int) Mathf.Ceil(price);
            float metricFractionDifference = (float)(refs.TokensTabs[i].Qunatity - priceMetric) / priceMetric;
            float percentDifference = metricFractionDifference * 100f;

            refs.TokensTabs[i].percentageExtraLabel.text = ((int)percentDifference).ToString() + "% Extra";
        }

        // POTIONS
        for (int i = 0; i < refs.potionsTabs.Length; i++)
        {
            float price = refs.potionsTabs[i].price;
            NGUITools.SetActive(refs.potionsTabs[i].cutPrice, false);
            
            if(refs.potionsTabs[i].isSaleEnabled)
            {
                price -= (price / 100) * SaleDiscountAmount;
                NGUITools.SetActive(refs.potionsTabs[i].cutPrice, true);
            }
            
            NGUITools.SetActive(refs.potionsTabs[i].saleBanner, refs.potionsTabs[i].isSaleEnabled);
            refs.potionsTabs[i].priceLbl.text = "$" + System.Math.Round(price, 2);

            // Potions use one per dollar: 15 potions at 4.99 gives a base of 5, so the label reads
            // 200% Extra.
            int priceMetric = 1 * (int) Mathf.Ceil(price);
            float metricFractionDifference = (float)(refs.potionsTabs[i].Qunatity - priceMetric) / priceMetric;
            float percentDifference = metricFractionDifference * 100f;

            refs.potionsTabs[i].percentageExtraLabel.text = ((int)percentDifference).ToString() + "% Extra";
        }
        // GOLD BARS
        for (int i = 0; i < refs.goldBarsTabs.Length; i++)
        {
            float price = refs.goldBarsTabs[i].price;
            NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, false);
            
            if(refs.goldBarsTabs[i].isSaleEnabled)
            {
                price -= (price / 100) * SaleDiscountAmount;
                NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, true);
            }
            
            NGUITools.SetActive(refs.goldBarsTabs[i].saleBanner, refs.goldBarsTabs[i].isSaleEnabled);
            refs.goldBarsTabs[i].priceLbl.text = "$" + System.Math.Round(price, 2);

            // For example, 200 gold bars at 4.99 gives a base of 30 × 5 = 150, which reads 33%
            // Extra.
            int priceMetric = 30 * (int) Mathf.Ceil(price);
            float metricFractionDifference = (float)(refs.goldBarsTabs[i].Qunatity - priceMetric) / priceMetric;
            float percentDifference = metricFractionDifference * 100f;

            refs.goldBarsTabs[i].percentageExtraLabel.text = ((int)percentDifference).ToString() + "% Extra";
        }
    }

    /// <summary>
    /// Updates shop tab titles for diff levels.
    /// </summary>
    private static void UpdateTabTitlesTextures()
    {
        string titleBannerName = string.Empty;
        string backgroundName = string.Empty;
        // The ocean table returns at once. Other tables fall through to the loop over the tab
        // titles.
        switch (cMasterPrefs.Instance.TableId)
        {
            case gConstants.TableIdOcean:
                {
                    return;
                }
            case gConstants.TableIdJungle:
                {
                    titleBannerName = "j_main_title_all_four_tabs_bg";
                    backgroundName = "back_button_jungle";
                }
                break;
            default:
                break;
        }

        foreach (GameObject titleObj in refs.tabTitles)
        {
        }
    }
	
	public static void SetBundlesData()
	{
        if (IsWeekend || cEventsManager.IsEventSaleValid())
        {
            isBundleEnabled = true;

            refs.eBundleItemLblCoins.text = gConstants.kEBundleCoins.ToString();
            refs.eBundleItemLblBucks.text = gConstants.kEBundleBucks.ToString();
            refs.eBundleItemLblPotions.text = gConstants.kEBundlePotions.ToString();
            refs.eBundleItemLblTokens.text = gConstants.kEBundleTokens.ToString();

            // F2 always keeps two decimals, so a value of 10 reads $10.00.
            refs.eBundleItemLblPrice.text = "$" + gConstants.kPidEBundle_price.ToString("F2");
            NGUITools.SetActive(refs.eBundle, true);
        }
        else
        {
            bundleItems = GetBundleType();

            if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
            {
                isBundleEnabled = true;

                NGUITools.SetActive(refs.iBundle, refs.scrollUI.activeSelf);

                refs.iBundleItemLbl2.text = bundleItems[0].value.ToString();
                refs.iBundleItemLbl3.text = bundleItems[1].value.ToString();

                string imgName = string.Empty;

                // Slot 0 sets the middle card image and slot 1 the right one. Each item type maps
                // to a sprite name that GetItemNamesFromUI maps back at purchase time.
                for (int i = 0; i < 2; i++)
                {
                    if (bundleItems[i].itemType == mBundleItems.ItemType.bucks)
                        imgName = "bottom_buck_icon";
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.goldBars)
                        imgName = "goldbar_bottom";
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.potion)
                        imgName = "potion_bottom";
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.spinToken)
                        imgName = "bottom_token_icon";

                    if (i == 0)
                    {
                        refs.iBundleItemImg2.spriteName = imgName;
                    }
                    else
                    {
                        refs.iBundleItemImg3.spriteName = imgName;
                    }

                }

                // Resizes both images to the native size of their new sprites.
                refs.iBundleItemImg2.MakePixelPerfect();
                refs.iBundleItemImg3.MakePixelPerfect();
            }
            else
            {
                isBundleEnabled = false;

                NGUITools.SetActive(refs.iBundle, false);
                NGUITools.SetActive(refs.eBundle, false);
            }
        }
	}
	#endregion
	
	#region Market methods
    /// <summary>
    /// Purchase item from our shop
    /// </summary>
    /// <param name="pid">Pid. Ex: PD_ITEM_VALUE_PRICE</param>
    /// <param name="price">Price.</param>
    public static void Purchase(string pid, float price)
    {
        // Starts a store purchase. The pid and price are kept in static fields because the store
        // callbacks read them later. The waiter dialog is shown here; PurchaseComplete and
        // PurchaseCanceled hide it.
        currentItemPrice = price;
        cAnalyticsInterface.BankIAPTry(pid);

        currentPid = pid;

        cHudDialogs.EnableWaiter();
        MSShopManager.StartPurchase(pid);
    }

    public static void NetworkUnavailable()
    {
        cHudDialogs.ShowNetworkDialog();
    }

    public static void PurchasesDisabled()
    {
        // Only Apple gets a dialog; on other platforms this event shows nothing.
        if (gSimulation.platform == gSimulation.Platform.Apple)
        {
            cHudDialogs.ShowEnableIOSPaymentsDialog();
        }
    }

    public static void PurchaseFailed(MSShopTranResult result)
    {
        cAnalyticsInterface.BankIAPFailed(currentPid);

        // A not-logged-in store error gets the login dialog, and any other error gets the generic
        // one.
        if (result.errorCode == MSShopTranResult.ErrorCode.NotLoggedInError)
        {
            cHudDialogs.ShowGoogleLoginError();
        }
        else
        {
            cHudDialogs.ShowErrorDialog();
        }
    }

    public static void PurchaseCanceled()
    {
        cAnalyticsInterface.BankIAPCancel(currentPid);
        cHudDialogs.DisableWaiter();
    }

    /// <summary>
    /// Grants the purchased goods. The product id picks a branch that adds the main currency, with
    /// its price rounded up to whole dollars for the purchase totals, plus any bonus items at price
    /// 0. The regular and sale ids of a pack share a branch. After granting, progress is saved and
    /// reported to the server and analytics, and the bundle offer is rebuilt because balances
    /// changed.
    /// </summary>
    public static void PurchaseComplete(MSShopTranResult result, string receipt, string signature)
    {
        MSShopTranResult? checkedResult = result;
        if (!checkedResult.HasValue)
        {
            cServerController.Instance.SendBadData(gConstants.ErrorCodes.InAppNullExceptionError, !checkedResult.HasValue ? "MSShopTranResult object is null" : string.Empty);
            return;
        }

        // The first successful purchase sends the paid-user event once. The saved flag also moves
        // SetSale's half sale to the lower tabs.
        if(!cMasterPrefs.Instance.PaidUserEventSent)
        {
            cAnalyticsInterface.UserPaid();
            cMasterPrefs.Instance.PaidUserEventSent = true;
        }
        
        string productId = result.productId;
        cHudDialogs.DisableWaiter();


        // Stays 0 for the bronze key and the bundles. This is the amount that analytics receives.
        int purchaseValue = 0;
        if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v50" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v50")
        {
            purchaseValue = 50;
            // Ceiling(0.99f) is 1, so this pack adds 1 to IapCoinsPrice.
            AddCoins(50, (int)System.Math.Ceiling(0.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v300" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v300")
        {
          purchaseValue = 300;
          AddCoins(300, (int)System.Math.Ceiling(4.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v650" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v650")
        {
            purchaseValue = 650;
          AddCoins(650, (int)System.Math.Ceiling(9.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v1500" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v1500")
        {
            purchaseValue = 1500;
          AddCoins(1500, (int)System.Math.Ceiling(19.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v4000" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v4000")
        {
            purchaseValue = 4000;
          AddCoins(4000, (int)System.Math.Ceiling(49.99f));
          // Bonus items pass price 0, so they raise the counts but not the price totals.
          AddPotions(5, 0);
          AddGoldBars(25, 0);
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v200" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v200")
        {
            purchaseValue = 200;
          AddBucks(200, (int)System.Math.Ceiling(19.99f));
          AddPotions(10, 0);
          AddCoins(250, 0);
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v75" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v75")
        {
            purchaseValue = 75;
          AddBucks(75, (int)System.Math.Ceiling(9.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v30" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v30")
        {
            purchaseValue = 30;
          AddBucks(30, (int)System.Math.Ceiling(4.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v10")
        {
            purchaseValue = 10;
          AddBucks(10, (int)System.Math.Ceiling(1.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v100" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v100")
        {
            purchaseValue = 100;
          AddTokens(100, (int)System.Math.Ceiling(19.99f));
          AddPotions(5, 0);
          AddGoldBars(100, 0);
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v35" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v35")
        {
            purchaseValue = 35;
          AddTokens(35, (int)System.Math.Ceiling(9.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v15" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v15")
        {
            purchaseValue = 15;
          AddTokens(15, (int)System.Math.Ceiling(4.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v1")
        {
            purchaseValue = 1;
          AddPotions(1, (int)System.Math.Ceiling(0.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v4")
        {
            purchaseValue = 4;
          AddPotions(4, (int)System.Math.Ceiling(1.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v15" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.potions_d20_v15")
        {
          purchaseValue = 15;
          AddPotions(15, (int)System.Math.Ceiling(4.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v200" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v200")
        {
            purchaseValue = 200;
          AddGoldBars(purchaseValue, (int)System.Math.Ceiling(4.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v500" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v500")
        {
            purchaseValue = 500;
          AddGoldBars(purchaseValue, (int)System.Math.Ceiling(9.99f));
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v1200" || productId == "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v1200")
        {
            purchaseValue = 1200;
          AddGoldBars(purchaseValue, (int)System.Math.Ceiling(19.99f));
          AddPotions(10, 0);
          AddTokens(5, 0);
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.bronzekey_d0_v1")
        {
            // The bronze key grants no currency; it marks the quest cell as bought and reveals it.
            cQuestCard.isCellPurchased = true;
            cQuestCard.RevealCell(cQuestCard.cardsTableId);
        }
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.ibundle")
            PurchaseCompletIBundle();
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.ebundle")
            PurchaseCompletEBundle();
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.bbundle")
            PurchaseCompletBBundle();
        else if (productId == "com.lorrevex.coin.party.jurassic.dozer.google.starterpack")
            PurchaseCompletSBundle();


        // Saving happens after every grant, so the new balances and purchase totals are written
        // together.
        cMasterPrefs.Instance.WriteToDisk();
        cServerController.Instance.SetIAPData(productId);
        // currentItemPrice is the list price stored by the Purchase call that started this
        // transaction.
        cAnalyticsInterface.BankIAPSuccess(result.productId, currentItemPrice, purchaseValue, receipt, signature);
        cAudio.PlaySound(cAudio.Sound.coinBuyComplete);
        // Rebuilds the bundle offer while the shop is open, because GetBundleType depends on the
        // balances just changed.
        RecalculateBundle();
    }

	private static void PurchaseCompletIBundle()
	{
		Debug.Log("Hello i am in purchase complete bundle");
        int quantity = gConstants.kBundleCoins;
        cData.AddCoins(gConstants.kBundleCoins);
		for(int i = 0; i < 2; i++)
		{
			if(gSimulation.bundleItemsInBuyQueue != null && gSimulation.bundleItemsInBuyQueue[i] != null)
			{
				Debug.Log("Hello i am in purchase complete bundle 1");

				mBundleItems.ItemType itemType = gSimulation.bundleItemsInBuyQueue[i].itemType;
                quantity = gSimulation.bundleItemsInBuyQueue[i].value;

				Debug.Log("Hello i am in purchase complete bundle 1 " + itemType.ToString() + " Quantity " + quantity);

				AwardUserBundleItem(itemType, quantity);
			}
			else if(cUI.activeId == cUI.UI.shop && refs != null && refs.iBundleItemImg2 != null)
			{
				Debug.Log("Hello i am in purchase complete bundle 2");

				// GetItemNamesFromUI sets quantityFromUI while it resolves the type, so it must
				// run before the award below reads that field.
				string imgName = i == 0? refs.iBundleItemImg2.spriteName : refs.iBundleItemImg3.spriteName;
				mBundleItems.ItemType itemType = GetItemNamesFromUI(imgName);

                AwardUserBundleItem(itemType, quantityFromUI);
			}
			else
			{
				Debug.Log("Hello i am in purchase complete bundle 3");

			    // The fallback grants every item type, not two, and the return ends the loop, so
			    // slot 1 is not processed afterward.
			    cData.AddDollars(gConstants.kBundleBucks);
			    cData.AddGoldbars(gConstants.kBundleGoldBars);
			    cData.AddPotions(gConstants.kBundlePotions);
			    cData.AddSpinTokens(gConstants.kBundleTokens);

				RefreshLabels();
				return;

			}
		}
        RefreshLabels();
	}
	
	 /// <summary>
	 /// Maps a bundle card sprite name back to its item type and stores that type's default bundle
	 /// quantity in quantityFromUI. Any unrecognized name resolves to spin tokens.
	 /// </summary>
	 private static mBundleItems.ItemType GetItemNamesFromUI (string imgName)
	    {
	        mBundleItems.ItemType type = mBundleItems.ItemType.none;

	        if (imgName == "bottom_buck_icon")
	        {
	            type = mBundleItems.ItemType.bucks;

                quantityFromUI = gConstants.kBundleBucks;
	        }
	        else if (imgName == "goldbar_bottom")
	        {
	            type = mBundleItems.ItemType.goldBars;

                quantityFromUI = gConstants.kBundleGoldBars;
	        }
	        else if (imgName == "potion_bottom")
	        {
                quantityFromUI = gConstants.kBundlePotions;
	            type = mBundleItems.ItemType.potion;
	        }
	        else if (imgName == "bottom_token_icon")
	        {
                quantityFromUI = gConstants.kBundleTokens;
	            type = mBundleItems.ItemType.spinToken;
	        }
	        else
	        {
                quantityFromUI = gConstants.kBundleTokens;
	            type = mBundleItems.ItemType.spinToken;
	        }
			
	        return type;
	    }

	    /// <summary>
	    /// Adds quantity to the balance that matches type; none or any other type adds nothing.
	    /// Unlike the Add methods further down, it updates no purchase totals and no labels.
	    /// </summary>
	    private static void AwardUserBundleItem(mBundleItems.ItemType type, int quantity)
	    {
	        if (type == mBundleItems.ItemType.bucks)
	            cData.AddDollars(quantity);
	        else if (type == mBundleItems.ItemType.goldBars)
	            cData.AddGoldbars(quantity);
	        else if (type == mBundleItems.ItemType.potion)
	            cData.AddPotions(quantity);
	        else if (type == mBundleItems.ItemType.spinToken)
	            cData.AddSpinTokens(quantity);
	    }

	    /// <summary>
	    /// Grants the fixed E bundle contents, then refreshes whichever screen is showing: the shop
	    /// labels, or on the main menu either the menu dialog or the HUD counts.
	    /// </summary>
	    private static void PurchaseCompletEBundle()
	    {
	        Debug.Log("Hello i am in E purchase complete E bundle");

	        cData.AddCoins(gConstants.kEBundleCoins);
	        cData.AddDollars(gConstants.kEBundleBucks);
	        cData.AddPotions(gConstants.kEBundlePotions);
	        cData.AddSpinTokens(gConstants.kEBundleTokens);

			if(cUI.activeId == cUI.UI.shop)
			{
				RefreshLabels();
			}
			else if(cUI.activeId == cUI.UI.mainMenu)
			{
				if(gSimulation.isMenuOpened)
				{
					cMainMenu.ShowMenuDialog();
					cHud.UpdatePotionCount();
				}
				else
				{
					cHud.UpdatePotionCount();
					cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
				}
			}
	    }

	    /// <summary>
	    /// Grants the fixed B bundle contents, which add gold bars to the E bundle's four types,
	    /// and refreshes the screen the same way.
	    /// </summary>
	    private static void PurchaseCompletBBundle()
	    {
	        Debug.Log("Hello i am in B purchase complete B bundle");

	        cData.AddCoins(gConstants.kBBundleCoins);
	        cData.AddDollars(gConstants.kBBundleBucks);
	        cData.AddPotions(gConstants.kBBundlePotions);
	        cData.AddSpinTokens(gConstants.kBBundleTokens);
	        cData.AddGoldbars(gConstants.kBBundleGoldBars);
			
			if(cUI.activeId == cUI.UI.shop)
			{
				RefreshLabels();
			}
			else if(cUI.activeId == cUI.UI.mainMenu)
			{
				if(gSimulation.isMenuOpened)
				{
					cMainMenu.ShowMenuDialog();
					cHud.UpdatePotionCount();
				}
				else
				{
					cHud.UpdatePotionCount();
					cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
				}
			}
        }

	    /// <summary>
	    /// Grants the starter pack, fixed amounts of all five currencies, and refreshes the screen
	    /// the same way.
	    /// </summary>
	    private static void PurchaseCompletSBundle()
	    {
	        Debug.Log("Hello i am in S purchase complete S bundle");

	        cData.AddGoldbars(gConstants.kSBundleGoldBar);
	        cData.AddCoins(gConstants.kSBundleCoins);
	        cData.AddDollars(gConstants.kSBundleBucks);
	        cData.AddPotions(gConstants.kSBundlePotions);
	        cData.AddSpinTokens(gConstants.kSBundleTokens);
			
			if(cUI.activeId == cUI.UI.shop)
			{
				RefreshLabels();
			}
			else if(cUI.activeId == cUI.UI.mainMenu)
			{
				if(gSimulation.isMenuOpened)
				{
					cMainMenu.ShowMenuDialog();
					cHud.UpdatePotionCount();
				}
				else
				{
					cHud.UpdatePotionCount();
					cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
				}
			}
	    }

        /// <summary>
        /// Acts only while the shop UI is active, because SetBundlesData and AdjustScrollAndPrices
        /// read refs.
        /// </summary>
        private static void RecalculateBundle()
        {
            if (cUI.activeId == cUI.UI.shop)
            {
                SetBundlesData();
                AdjustScrollAndPrices();
            }
        }
    #endregion


	/// <summary>
	/// Clears the redirect and free-shop flags and drops refs. After this, methods that check refs
	/// for null return early, while the others need OnOpen to run first.
	/// </summary>
	public static void OnClose()
	{
		cHudDialogs.ClosePurchaseDialog(true);
		isFreeShopOpen = false;
		isFreeShopRedirect = false;
		refs = null;
	}
    /// <summary>
    /// Moves the scroll's bottom bound and the drag object so the list leaves room for the bundle
    /// row. With a bundle, the bound sits at y -243 and the drag object at 301; without one, at
    /// -391 and 225. The drag object keeps its x, and its z is set to 0.
    /// </summary>
    private static void AdjustScrollAndPrices()
    {
        if (isBundleEnabled)
        {
            refs.bottomRightBound.transform.localPosition = new Vector3(258, -243, 0);
            refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 301, 0);
        }
        else if (!isBundleEnabled)
        {
            refs.bottomRightBound.transform.localPosition = new Vector3(258, -391, 0);
            refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 225, 0);
        }
    }

    /// <summary>
    /// This shows the free shops
    /// </summary>
    public static void ShowFreeShopUI()
    {
        // Swaps the normal shop for the offer-wall view. It disables dragging and scroll
        // detection, hides the currency counts, recolors the camera and glow, then hands over to
        // cFreeShop.OnOpen.
        isFreeShopOpen = true;

        refs.dragComp.enabled = false;
        refs.scrollDetector.SetActive(false);
        refs.countsGroup.SetActive(false);

        NGUITools.SetActive(refs.offerWallUI, true);
        NGUITools.SetActive(refs.scrollUI, false);
        
        refs.camera.GetComponent<Camera>().backgroundColor = new Color32(9, 38, 46, 255);
        refs.glow_right.color = new Color32(15, 68, 77, 255);
        
        refs.title.spriteName = "FREE SHOP";

        cFreeShop.OnOpen();
    }

    public static void HideFreeShopUI()
    {
        // Reverses ShowFreeShopUI and rebuilds the bundle offer so the scroll bounds match the
        // current bundle state. The counts group returns to y 368.7.
        isFreeShopOpen = false;

        refs.countsGroup.SetActive(true);

        NGUITools.SetActive(refs.offerWallUI, false);
        NGUITools.SetActive(refs.scrollUI, true);

        RecalculateBundle();
        
        refs.camera.GetComponent<Camera>().backgroundColor = new Color32(0, 62, 57, 255);

        refs.dragComp.enabled = true;
        refs.scrollDetector.SetActive(true);
        refs.countsGroup.transform.localPosition = new Vector3(refs.countsGroup.transform.localPosition.x, 368.7f, 0);

        refs.glow_right.color = new Color32(0, 135, 107, 255);

        refs.title.spriteName = "coin shop";
    }

    public static void RefreshLabels()
    {
        // Returns without changes unless the shop UI is active and refs is bound, so grant methods
        // can call it from any screen.
        if (cUI.activeId != cUI.UI.shop || refs == null || refs.lblBucks == null)
            return;

        refs.lblBucks.text = cMasterPrefs.Instance.Dollars.ToString();
        refs.lblCoins.text = cMasterPrefs.Instance.Coins.ToString();
        refs.lblTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
        refs.lblPotion.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
        refs.lblGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString();
        
        // The free-shop view has its own coin label, filled from the same balance.
        refs.lblfreeShopCoins.text = cMasterPrefs.Instance.Coins.ToString();
    }
    public static void SetFreeShopDefaultBanner(bool enable)
    {
        // Reads refs without a null check, so it needs an open shop.
        NGUITools.SetActive(refs.freeShopDefaultBanner, enable);
    }
	#region Award user coins
    public static void AddCoins(int amount, int price)
    {
        // Adds amount and price to the running coin purchase totals. On the main menu, the HUD
        // coin text is set from the count that cData.AddCoins returns.
        int coinCountinController = cData.AddCoins(amount);
        cMasterPrefs.Instance.IapCoinsCount += amount;
        cMasterPrefs.Instance.IapCoinsPrice += price;

		if(cUI.activeId == cUI.UI.mainMenu)
		{
			cHud.SetCoinText(coinCountinController.ToString());
		}

        RefreshLabels();
    }
    public static void AddBucks(int amount, int price)
    {
        cData.AddDollars(amount);
        cMasterPrefs.Instance.IapBucksCount += amount;
        cMasterPrefs.Instance.IapBucksPrice += price;

        RefreshLabels();
    }
    public static void AddTokens(int amount, int price)
    {
        cData.AddSpinTokens(amount);
        cMasterPrefs.Instance.IapTokenCount += amount;
        cMasterPrefs.Instance.IapTokenPrice += price;

        RefreshLabels();
    }
    public static void AddPotions(int amount, int price)
    {
        cData.AddPotions(amount);
        cMasterPrefs.Instance.IapPotionsCount += amount;
        cMasterPrefs.Instance.IapPotionsPrice += price;
		
		// Potions also update the HUD count and the karma dialog's buy button on the main menu.
		if(cUI.activeId == cUI.UI.mainMenu)
		{
			cHud.UpdatePotionCount();
			cHudDialogs.UpdateKarmaDlgBuyBtn();
		}
		if(cUI.activeId == cUI.UI.shop)
		{
			RefreshLabels();
		}
    }
    public static void AddGoldBars(int amount, int price)
    {
        cData.AddGoldbars(amount);
        cMasterPrefs.Instance.IapGoldbarsCount += amount;
        cMasterPrefs.Instance.IapGoldbarsPrice += price;

        RefreshLabels();
    }
	#endregion
    #region COINS
    public static void Buy4000Coins(bool isSale)
    {
        // Each Buy method passes a productIds index and a list price, with sale prices 20% lower
        // (49.99 becomes 39.99). The indexes must match the productIds order: 4 is the regular
        // 4000-coin id and 9 its sale id.
        if (isSale)
        {
            Purchase(productIds[9], 39.99f);
        }
        else
        {
            Purchase(productIds[4], 49.99f);
        }
    }

    public static void Buy1500Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[8], 15.99f);
        }
        else
        {
            Purchase(productIds[3], 19.99f);
        }
    }
    public static void Buy650Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[7], 7.99f);
        }
        else
        {
            Purchase(productIds[2], 9.99f);
        }
    }
    public static void Buy300Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[6], 3.99f);
        }
        else
        {
            Purchase(productIds[1], 4.99f);
        }
    }

    public static void Buy50Coins()
    {
        // Always buys the regular id at index 0.
        Purchase(productIds[0], 0.99f);
    }
    
    #endregion
    #region BUCKS
    public static void Buy200Bucks(bool isSale)
    {
        // The bucks sale ids are not in the same order as the regular ones: 200 maps to 10 and 14,
        // 75 to 12 and 16, and 30 to 11 and 15.
        if (isSale)
        {
            Purchase(productIds[14], 15.99f);
        }
        else
        {
            Purchase(productIds[10], 19.99f);
        }
    }
    public static void Buy75Bucks(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[16], 7.99f);
        }
        else
        {
            Purchase(productIds[12], 9.99f);
        }
    }
    public static void Buy30Bucks(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[15], 3.99f);
        }
        else
        {
            Purchase(productIds[11], 4.99f);
        }
    }

    public static void Buy10Bucks()
    {
        // 10 bucks has only a regular id, at index 13.
        Purchase(productIds[13], 1.99f);
    }
    #endregion
    #region TOKENS
    public static void Buy35Tokens(bool isSale)
    {
        // Regular token ids are 17 (100), 18 (15) and 19 (35); the sale ids 20 to 22 follow the
        // same order.
        if (isSale)
        {
            Purchase(productIds[22], 7.99f);
        }
        else
        {
            Purchase(productIds[19], 9.99f);
        }
    }
    public static void Buy15Tokens(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[21], 3.99f);
        }
        else
        {
            Purchase(productIds[18], 4.99f);
        }
    }
    public static void Buy100Tokens(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[20], 15.99f);
        }
        else
        {
            Purchase(productIds[17], 19.99f);
        }
    }
	public static void BuyBronzeKey()
	{
		// Index 23 is the bronze key, which PurchaseComplete routes to the quest card.
		Purchase(productIds[23], 4.99f);
	}
    #endregion
    #region POTION
    public static void Buy15Potions(bool isSale)
    {
        // The 15-potion pack is index 26, or 27 on sale; 4 potions are 25 and 1 potion is 24.
        if (isSale)
        {
            Purchase(productIds[27], 3.99f);
        }
        else
        {
            Purchase(productIds[26], 4.99f);
        }
    }
    public static void Buy4Potions()
    {
        Purchase(productIds[25], 1.99f);
    }

    public static void Buy1Potions()
    {
		// Records potion as the sender and logs a bank-open event, then buys index 24.
		cUI.sender = cUI.UI.potion;
		cAnalyticsInterface.BankOpen();
        Purchase(productIds[24], 0.99f);
    }
    #endregion
    #region GOLD BARS
    public static void Buy1200GoldeBars(bool isSale)
    {
        // Gold bar ids alternate regular and sale: 28 and 29 for 200, 30 and 31 for 500, 32 and 33
        // for 1200.
        if (isSale)
        {
            Purchase(productIds[33], 15.99f);
        }
        else
        {
            Purchase(productIds[32], 19.99f);
        }
    }
    public static void Buy500GoldeBars(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[31], 7.99f);
        }
        else
        {
            Purchase(productIds[30], 9.99f);
        }
    }
    public static void Buy200GoldeBars(bool isSale)
    {
        if (isSale)
        {
            Purchase(productIds[29], 3.99f);
        }
        else
        {
            Purchase(productIds[28], 4.99f);
        }
    }
    #endregion
    #region BUNDLES
    public static void BuyIBundle()
    {
        if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
        {
            mBundleItems[] bundleItemsArray = new mBundleItems[2];

            bundleItemsArray[0] = new mBundleItems();
            bundleItemsArray[0].itemType = bundleItems[0].itemType;
            bundleItemsArray[0].value = bundleItems[0].value;

            bundleItemsArray[1] = new mBundleItems();
            bundleItemsArray[1].itemType = bundleItems[1].itemType;
            bundleItemsArray[1].value = bundleItems[1].value;

            gSimulation.bundleItemsInBuyQueue = bundleItemsArray;

            Purchase(productIds[34], 4.99f);
        }
        else
        {
            //We should not give them 4.99 worth of items if we couldnt figure out the bundle type !!! (writing man!)
            isBundleEnabled = false;
            NGUITools.SetActive(refs.iBundle, false);
            NGUITools.SetActive(refs.eBundle, false);
            AdjustScrollAndPrices();
        }
    }
    public static void BuyEBundle()
    {
        // The E bundle, B bundle and starter pack have fixed contents, so their Buy methods only
        // start the purchase.
        Purchase(productIds[35], 9.99f);
    }
    public static void BuyBBundle()
    {
        Purchase(productIds[36], 19.99f);
    }
    public static void BuyStarterBundle()
    {
        Purchase(productIds[37], 9.99f);
    }
    #endregion

    /// <summary>
    /// i bundle's middle and right card's reward is determined below
    /// </summary>
    /// <returns>The bundle type.</returns>
	public static mBundleItems[] GetBundleType ()
	  {
	      int last = -1;
	      int count = 0;

	      // Balances are listed in the same order as itemTypes, the itemsCheckValueLst columns and
	      // itemsValueLst.
	      int[] myValues = new int[4] 
	      {
	          cMasterPrefs.Instance.InstantKarmaCount, 
	          cMasterPrefs.Instance.Dollars, 
	          cMasterPrefs.Instance.SpinTokens, 
	          cMasterPrefs.Instance.GoldBars
	      };

	      mBundleItems.ItemType[] itemTypes = new mBundleItems.ItemType[4] {
	          mBundleItems.ItemType.potion,
	          mBundleItems.ItemType.bucks,
	          mBundleItems.ItemType.spinToken,
	          mBundleItems.ItemType.goldBars
	      };

	      // Example with potions 0, bucks 50, tokens 3 and gold bars 500. Pass 0 takes only
	      // potions (0 ≤ 0). Pass 1 skips potions as last, takes bucks (50 ≤ 100) and returns
	      // potion 3 and bucks 15.
	      mBundleItems[] Out = new mBundleItems[2];
	      // index value will be 0 on first iteration and 1 on second.
	      // we already know that first bottom item will be reward based on lower bounds.
	      // in second iteration we make second bottom item reward by itemsCheckValueLst[index][i];
	      for (int index = 0; index < 2; index++)
	      {
	          // check conditions from four values of each node ( ex: Potions, Bucks, Tokens, GoldBars )
	          for (int i = 0; i < myValues.Length; i++)
	          {
	              // if any "myValue" aka cMasterPrefs equals or less than item from thats index in itemsCheckValueLst array
	              if (myValues[i] <= itemsCheckValueLst[index, i] && last != i)
	              {
	                  // incrament count to 1
	                  count++;
	                  // save i indicator of thats item
	                  last = i;

	                  Out[count - 1] = new mBundleItems();
	                  Out[count - 1].itemType = itemTypes[i];
	                  Out[count - 1].value = itemsValueLst[i];

	                  // Finding two items ends the search. A single find leaves count at 1, and
	                  // the method then returns null.
	                  if (count == Out.Length)
	                      return Out;
	              }

	              // no reward for given index, skiped to next index
	          }
	      }

		//This check is to make sure that the bundle is disabled if there was no bundle configured.

	      return null;
    }
	
}

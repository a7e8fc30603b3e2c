/*
 * Exercises the shop: the opening screen, sale marks, buy buttons through the store stubs,
 * purchase grants, bundle choice, the free shop and the event calendar. StartOn fixes the platform
 * and the event day before start; tests then open the shop, click paths under UIShopReferences and
 * check labels, cHudDialogs, prefs and GameAnalytics events. Purchases are paid only while a store
 * stub's pay flag is on, and a paid purchase posts to the local Server. Logged captures console
 * output to check that the waiter was shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using com.amazon.device.iap.cpt;
using GameAnalyticsSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class ShopTests
{
	const string Refs = "Shop/UIShopReferences/";
	/// <summary>
	/// Product ids are this prefix plus a suffix such as coins_d0_v300.
	/// </summary>
	const string Pid = "com.lorrevex.coin.party.jurassic.dozer.google.";
	static readonly DateTime NoEvent = new DateTime(2026, 6, 10), Halloween = new DateTime(2026, 10, 31);

	static void StartOn(gSimulation.Platform platform, DateTime day)
	{
		// Set in setup so the values are in place before the game starts.
		Play.Start(() => { gSimulation.platform = platform; cEventsManager.day = day; });
	}

	static bool Shown(string path) { return GameObject.Find(Refs + path) != null; }

	static string Text(string path) { return Play.Get<UILabel>(Refs + path).text; }

	static string Logged(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// The finally restores the console even when the action throws.
		try { action(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}

	[Fact]
	public void OpeningShowsHoldingsPricesAndTheBundleForTheDay()
	{
		StartOn(gSimulation.Platform.Google, NoEvent);
		cData.AddCoins(25);
		cData.AddGoldbars(7);

		Play.Open(cUI.UI.shop);

		Assert.Equal(new[] { "25", "7", "0" }, new[] { Text("lblCoins"), Text("lblGoldBars"), Text("lblPotion") });
		Assert.Equal("$4.99", Text("coinsTabs/1/priceLbl"));
		Assert.Equal("20% Extra", Text("coinsTabs/1/percentageExtraLabel"));
		Assert.False(Shown("coinsTabs/1/saleBanner"));
		// The bundle follows the real weekday, not cEventsManager.day: eBundle on weekends,
		// otherwise iBundle with 3 and 15 in its item labels.
		bool weekend = DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday;
		Assert.Equal(weekend, Shown("eBundle"));
		Assert.Equal(!weekend, Shown("iBundle"));
		if (!weekend) Assert.Equal(new[] { "3", "15" }, new[] { Text("iBundle/iBundleItemLbl2"), Text("iBundle/iBundleItemLbl3") });
	}

	[Theory]
	[InlineData(0, false, "2026-06-10", "00000", "0000")]
	[InlineData(0, false, "2026-10-31", "11111", "1111")]
	[InlineData(1, false, "2026-10-31", "00111", "0011")]
	[InlineData(1, true, "2026-10-31", "11100", "1100")]
	public void SaleMarksFollowTheServerFlagTheEventAndWhetherThePlayerHasPaid(int weekendSale, bool paid, string day, string coins, string bucks)
	{
		StartOn(gSimulation.Platform.Google, DateTime.Parse(day));
		cSaleSettings.isWeekendSale = weekendSale;
		cMasterPrefs.Instance.PaidUserEventSent = paid;

		Play.Open(cUI.UI.shop);

		// A tab counts as marked only when isSale, the sale banner and the cut price all hold.
		Func<pShopTabRef[], string> marks = tabs => string.Concat(tabs.Select(t => t.buyBtnValues.isSale && t.saleBanner.activeSelf && t.cutPrice.activeSelf ? "1" : "0"));
		// Worked rows: on the event day, flag 0 marks every tab; flag 1 leaves the first two coin
		// tabs unmarked for a non-payer and the last two for a payer; the day without an event
		// marks none. A marked tab 1 costs $3.99 instead of $4.99.
		Assert.Equal(coins, marks(cShop.refs.coinsTabs));
		Assert.Equal(bucks, marks(cShop.refs.bucksTabs));
		Assert.Equal(coins[1] == '1' ? "$3.99" : "$4.99", Text("coinsTabs/1/priceLbl"));
	}

	[Theory]
	[InlineData(gSimulation.Platform.Google, true)]
	[InlineData(gSimulation.Platform.Amazon, true)]
	[InlineData(gSimulation.Platform.Apple, true)]
	[InlineData(gSimulation.Platform.WP8, true)]
	[InlineData(gSimulation.Platform.Google, false)]
	public void ABuyButtonReachesTheStoreWhichAnswersUnpaid(gSimulation.Platform platform, bool online)
	{
		StartOn(platform, NoEvent);
		Play.Open(cUI.UI.shop);
		if (!online) Application.internetReachability = NetworkReachability.NotReachable;

		// Every platform shows the waiter and hides it after the unpaid answer; online, an
		// IAPFailed event is sent and internetError shows, while offline shows internetRequired
		// and sends no such event.
		string log = Logged(() => Play.Click(Refs + "coinsTabs/1/buyBtnValues"));

		Assert.Contains("Waiter shown", log);
		Assert.False(cHudDialogs.isWaiterShown);
		Assert.Equal(online, GameAnalytics.events.Contains("Bank:IAPFailed:" + Pid + "coins_d0_v300"));
		Assert.Equal(online ? mHudDialogs.DialogId.internetError : mHudDialogs.DialogId.internetRequired, cHudDialogs.currentDialogId);
		Assert.Equal(0, cMasterPrefs.Instance.Coins);
	}

	[Theory]
	[InlineData(gSimulation.Platform.Google)]
	[InlineData(gSimulation.Platform.Amazon)]
	public void APaidPurchaseGrantsSavesAndReportsToTheServer(gSimulation.Platform platform)
	{
		StartOn(platform, NoEvent);
		Play.Open(cUI.UI.shop);
		Server server = new Server();
		// Only the game-server prefix is redirected to the local server.
		server.Use("https://dozer.game-server.example");
		try
		{
			if (platform == gSimulation.Platform.Amazon) AmazonIAPManager.PayNextPurchases(true);
			else Store.GooglePlay.PayNextPurchases(true);
			Play.Click(Refs + "coinsTabs/1/buyBtnValues");
		}
		finally
		{
			// Both pay flags are cleared and the server closed whichever platform ran, even if the
			// click throws.
			AmazonIAPManager.PayNextPurchases(false);
			Store.GooglePlay.PayNextPurchases(false);
			server.Dispose();
		}

		Assert.Equal("300", Text("lblCoins"));
		// Exactly one request is expected: one to ins_iap carrying the escaped product id.
		string request = Assert.Single(server.Requests);
		Assert.Contains("/iap/ins_iap?", request);
		Assert.Contains("pid=" + Uri.EscapeDataString(Pid + "coins_d0_v300"), request);
		// Reading the prefs after Runtime.Reset shows that the grant, including IapCoinsCount, was
		// saved.
		Runtime.Reset();
		Assert.Equal(300, cMasterPrefs.Instance.Coins);
		Assert.Equal(300, cMasterPrefs.Instance.IapCoinsCount);
	}

	[Theory]
	[InlineData("coins_d20_v4000", 4000, 0, 5, 0, 25)]
	[InlineData("partybucks_d0_v200", 250, 200, 10, 0, 0)]
	[InlineData("spintokens_d20_v100", 0, 0, 5, 100, 100)]
	[InlineData("potions_d20_v15", 0, 0, 15, 0, 0)]
	[InlineData("gbars_d0_v1200", 0, 0, 10, 5, 1200)]
	[InlineData("ibundle", 150, 15, 3, 0, 0)]
	[InlineData("ebundle", 300, 30, 6, 15, 0)]
	[InlineData("bbundle", 600, 50, 12, 30, 300)]
	[InlineData("starterpack", 600, 50, 12, 30, 300)]
	public void ACompletedPurchaseGrantsItsProductsCurrencies(string product, int coins, int bucks, int potions, int tokens, int goldBars)
	{
		Play.Reset();
		// The queue is filled from the bundle for empty holdings, potion 3 and bucks 15 as the
		// next test's first row shows, which the ibundle row grants along with 150 coins.
		gSimulation.bundleItemsInBuyQueue = cShop.GetBundleType();

		cShop.PurchaseComplete(new MSShopTranResult { productId = Pid + product }, "receipt", "signature");

		cMasterPrefs prefs = cMasterPrefs.Instance;
		Assert.Equal(new[] { coins, bucks, potions, tokens, goldBars }, new[] { prefs.Coins, prefs.Dollars, prefs.InstantKarmaCount, prefs.SpinTokens, prefs.GoldBars });
	}

	[Theory]
	[InlineData(0, 0, 0, 0, "potion 3, bucks 15")]
	[InlineData(10, 50, 10, 100, "bucks 15, goldBars 30")]
	[InlineData(3, 500, 0, 500, "spinToken 8, potion 3")]
	[InlineData(0, 500, 10, 500, null)]
	public void TheBundleOffersWhatThePlayerHoldsLittleOf(int potions, int bucks, int tokens, int goldBars, string offer)
	{
		Play.Reset();
		cData.AddPotions(potions);
		cData.AddBucks(bucks);
		cData.AddSpinTokens(tokens);
		cData.AddGoldbars(goldBars);

		mBundleItems[] items = cShop.GetBundleType();

		// With nothing held the offer is potion 3, bucks 15; when the player holds enough of
		// everything, GetBundleType returns null.
		Assert.Equal(offer, items == null ? null : string.Join(", ", items.Select(i => i.itemType + " " + i.value)));
	}

	[Fact]
	public void OnASaleDayTheEventBundleShowsAndAnIBundleWithoutItemsHidesBoth()
	{
		StartOn(gSimulation.Platform.Google, Halloween);
		Play.Open(cUI.UI.shop);

		Assert.Equal(new[] { "300", "30", "6", "15", "$9.99" }, new[] { "Coins", "Bucks", "Potions", "Tokens", "Price" }.Select(l => Text("eBundle/eBundleItemLbl" + l)));
		Play.Click(Refs + "eBundle");
		Assert.Contains("Bank:IAPTry:" + Pid + "ebundle", GameAnalytics.events);

		// After this call both bundles are hidden, bundles are disabled and no IAPTry is sent for
		// ibundle.
		Play.Frame(cShop.BuyIBundle);

		Assert.False(Shown("eBundle") || Shown("iBundle") || cShop.isBundleEnabled);
		Assert.DoesNotContain("Bank:IAPTry:" + Pid + "ibundle", GameAnalytics.events);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TheFreeShopOpensOnRedirectWithItsBannerWhenNoVideoAndClosesBackToTheTabs(bool videoFill)
	{
		Play.Start(() => RewardBasedVideoAd.fill = videoFill);
		// Set after start so the next shop open takes the free-shop path.
		cShop.isFreeShopRedirect = true;

		Play.Open(cUI.UI.shop);

		Assert.True(cShop.isFreeShopOpen && Shown("offerWallUI") && !Shown("scrollUI"));
		Assert.Equal("FREE SHOP", cShop.refs.title.spriteName);
		// The default banner shows only when there is no video fill.
		Assert.Equal(!videoFill, Shown("offerWallUI/freeShopDefaultBanner"));

		// Hiding the free shop brings back the scroll tabs and the coin shop title.
		Play.Frame(cShop.HideFreeShopUI);

		Assert.True(!cShop.isFreeShopOpen && !Shown("offerWallUI") && Shown("scrollUI"));
		Assert.Equal("coin shop", cShop.refs.title.spriteName);
	}

	[Theory]
	[InlineData("notLoggedIn", "Sign in to Google Play to buy.", "Bank:IAPFailed:")]
	[InlineData("cancel", null, "Bank:IAPCancel:")]
	[InlineData("disabled", "In-app purchases are turned off in Settings.", "Bank:IAPTry:")]
	public void FailuresCancelsAndDisabledPurchasesEndTheWaiter(string path, string message, string analytics)
	{
		StartOn(gSimulation.Platform.Apple, NoEvent);
		// Purchases are turned off in the App Store stub; the disabled row reaches that through
		// Buy4Potions.
		Store.AppStore.purchasesEnabled = false;

		Play.Frame(() =>
		{
			cHudDialogs.EnableWaiter();
			if (path == "notLoggedIn") MSShopManager.purchaseFailedListeners(new MSShopTranResult { errorCode = MSShopTranResult.ErrorCode.NotLoggedInError });
			else if (path == "cancel") MSShopManager.purchaseCanceledListeners();
			else cShop.Buy4Potions();
		});

		Assert.False(cHudDialogs.isWaiterShown);
		// Cancel leaves no dialog and no message; not-logged-in and disabled show internetError
		// with the row's message, and each path sends an event starting with its prefix.
		Assert.Equal(message == null ? mHudDialogs.DialogId.none : mHudDialogs.DialogId.internetError, cHudDialogs.currentDialogId);
		Assert.Equal(message, cHudDialogs.currentDialog.errorMessage);
		Assert.Contains(GameAnalytics.events, e => e.StartsWith(analytics));
	}

	[Theory]
	[InlineData("2026-12-29", cEventsManager.EventType.NewYear)]
	[InlineData("2027-01-04", cEventsManager.EventType.NewYear)]
	[InlineData("2027-03-25", cEventsManager.EventType.Easter)]
	[InlineData("2026-07-08", cEventsManager.EventType.None)]
	[InlineData("2026-10-31", cEventsManager.EventType.Halloween)]
	public void EventsRunAFewDaysAroundTheirDay(string day, cEventsManager.EventType expected)
	{
		Play.Reset();
		cEventsManager.day = DateTime.Parse(day);

		// Events cover days near their date, including New Year across the turn of the year, and
		// the event sale is valid exactly when an event runs.
		Assert.Equal(expected, cEventsManager.GetCurrentEventType());
		Assert.Equal(expected != cEventsManager.EventType.None, cEventsManager.IsEventSaleValid());
	}
}

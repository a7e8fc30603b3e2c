/*
 * Checks the rewards that reach the player from rewarded videos, the flying box and the break-eggs
 * event. Video tests call cAdsManager.ShowAds inside a frame, then read the prefs, the lab
 * notification slide and the labels on the open screen. They also read the GameAnalytics events
 * sent after a count taken before the call. Egg tests break eggs by clicking them and compare each
 * egg's sprite and amount label with what the player holds, read through Currency and Held.
 * Failure rows turn off the ad fill or the network and expect a dialog and no grant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameAnalyticsSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class RewardTests
{
	static void ShowAds(AdPlacement placement, RewardType type)
	{
		// Runs the ad call inside a harness frame, not directly from the test.
		Play.Frame(() => cAdsManager.Instance.ShowAds(placement, type));
	}

	static int Currency(RewardType type)
	{
		cMasterPrefs p = cMasterPrefs.Instance;
		// The array order must match the numbers of RewardType, Coins 0, Bucks 1, SpinTokens 2,
		// GoldBars 3 and Potions 4, because the cast type indexes it; potions are held as
		// InstantKarmaCount.
		int[] held = { p.Coins, p.Dollars, p.SpinTokens, p.GoldBars, p.InstantKarmaCount };
		return held[(int)type];
	}

	/// <summary>What the player holds of an egg's prize, by its sprite; the event prize counts 1 once its button shows.</summary>
	static int Held(string prize)
	{
		switch (prize)
		{
			case "coins": return Currency(RewardType.Coins);
			case "bucks": return Currency(RewardType.Bucks);
			case "spintoken": return Currency(RewardType.SpinTokens);
			case "goldbars": return Currency(RewardType.GoldBars);
			case "potion": return Currency(RewardType.Potions);
			// Any other sprite is the event prize, which is held only as a shown reward button, so
			// it counts as 0 or 1.
			default: return cMasterPrefs.Instance.ShouldShowEventRewardBtn && cHud.eventRewardBtnShown ? 1 : 0;
		}
	}

	[Fact]
	public void ARewardedVideoGrantsItsBucksShowsThemAndRefreshesTheChangePrizeDialog()
	{
		Play.Start();
		// Events are counted before the video so Skip(sent) sees only what the video sent.
		int sent = GameAnalytics.events.Count;

		ShowAds(AdPlacement.GetMoreHUD, RewardType.Bucks);

		pLabNotifications note = Play.Get<pLabNotifications>("LabNotifications");
		// A GetMoreHUD bucks video grants 2 bucks, shown on the bucks offer slide and in the
		// change-prize dialog.
		Assert.Equal(2, cMasterPrefs.Instance.Dollars);
		Assert.True(note.offer_slide.activeSelf && note.bucksOffer.activeSelf);
		Assert.False(note.coinsOffer.activeSelf);
		Assert.Equal("2", note.bucksCount.text);
		Assert.Equal("2", Play.Get<UILabel>("change_prize_dlg_group/usersBucks").text);
		Assert.Equal(new[] { "Ads:Rewarded:GetMoreHUD:Bucks" }, GameAnalytics.events.Skip(sent));
	}

	[Fact]
	public void ATapOnTheFlyingBoxGrantsItsGiftAndShowsIt()
	{
		Play.Start();

		Play.Click("FlyingBox");

		pLabNotifications note = Play.Get<pLabNotifications>("LabNotifications");
		// The box grants 5 coins, shows them on the coins offer slide and removes itself from the
		// scene.
		Assert.Equal(5, cMasterPrefs.Instance.Coins);
		Assert.True(note.offer_slide.activeSelf && note.coinsOffer.activeSelf);
		Assert.Equal("5", note.coinsCount.text);
		Assert.Null(GameObject.Find("FlyingBox"));
	}

	[Fact]
	public void TwoBrokenEggsGrantTheirPrizesAndOpenTheRestGreyedForNothing()
	{
		Play.Start();
		// InitEggs runs in a frame to set up the eggs before any is clicked.
		Play.Frame(cBreakEggs.InitEggs);

		Play.Click("BreakEggsEventRefs/eggs/0");
		Play.Click("BreakEggsEventRefs/eggs/4");

		pEventRefs refs = Play.Get<pEventRefs>("BreakEggsEventRefs");
		// Stripping the _deactive suffix gives each prize's base sprite name; six distinct names
		// mean each of the six eggs holds a different prize type.
		string[] prizes = refs.prizeSprites.Select(s => s.spriteName.Replace("_deactive", "")).ToArray();
		Assert.Equal(6, prizes.Distinct().Count());
		for (int i = 0; i < 6; i++)
		{
			bool broken = i == 0 || i == 4;
			string amount = refs.prizeAmount[i].text;
			// A broken egg shows its base sprite, while the others keep the _deactive sprite.
			Assert.Equal(broken, refs.prizeSprites[i].spriteName == prizes[i]);
			// Expected holding: 0 for an unbroken egg, 1 for a broken egg with an empty amount,
			// otherwise the parsed amount; the next line requires unbroken eggs to have an empty
			// amount.
			Assert.Equal(!broken ? 0 : amount == "" ? 1 : int.Parse(amount), Held(prizes[i]));
			Assert.True(broken || amount == "");
			// All six eggs end up shown broken, including the four that were not clicked.
			Assert.True(refs.brokenEggs[i].activeSelf && !refs.eggs[i].activeSelf);
		}
		Assert.True(refs.OkBtn.activeSelf);
		// The HUD shows an empty coin text when the player holds no coins.
		Assert.Equal(Held("coins") == 0 ? "" : Held("coins").ToString(), cHud.coinText);
		Assert.Equal(Held("potion") == 0 ? "" : "1", cHud.potionCount);

		int[] before = prizes.Select(Held).ToArray();
		// Giving egg 2's reward after the round changes no holding and leaves its amount empty.
		Play.Frame(() => cBreakEggs.GiveEggsReward(2));
		Assert.Equal(before, prizes.Select(Held));
		Assert.Equal("", refs.prizeAmount[2].text);
	}

	[Theory]
	[InlineData(RewardType.Coins, 20)]
	[InlineData(RewardType.Bucks, 2)]
	[InlineData(RewardType.SpinTokens, 1)]
	[InlineData(RewardType.GoldBars, 15)]
	[InlineData(RewardType.Potions, 1)]
	public void EachVideoRewardReachesItsCurrencyAndTheNextVideoIsReady(RewardType type, int amount)
	{
		Play.Start();
		// The instant karma dialog is opened so the test can check that its potion count follows
		// the prefs.
		Play.Frame(() => cHudDialogs.ShowDialog(mHudDialogs.DialogId.intantKarmaDialog));
		int sent = GameAnalytics.events.Count;

		ShowAds(AdPlacement.Store, type);
		// Two videos double the holding, but the label shows one grant: 20 coins twice gives 40
		// held and 20 shown.
		ShowAds(AdPlacement.Store, type);

		pLabNotifications note = Play.Get<pLabNotifications>("LabNotifications");
		UILabel[] counts = { note.coinsCount, note.bucksCount, note.tokenCount, note.goldBarCount, note.potionCount };
		GameObject[] offers = { note.coinsOffer, note.bucksOffer, note.tokensOffer, note.goldbarsOffer, note.potionsOffer };
		Assert.Equal(2 * amount, Currency(type));
		Assert.Equal(amount.ToString(), counts[(int)type].text);
		// Only this type's offer is active; offers and counts use the same order as Currency.
		Assert.Equal(new[] { type }, Enum.GetValues<RewardType>().Where(t => offers[(int)t].activeSelf));
		Assert.Equal(new[] { "Ads:Rewarded:Store:" + type, "Ads:Rewarded:Store:" + type }, GameAnalytics.events.Skip(sent));
		Assert.Equal(cMasterPrefs.Instance.InstantKarmaCount, cHudDialogs.karmaDialogPotions);
		long stamp = cMasterPrefs.Instance.VideoForPotionTimeStamp;
		// Only a potion video sets the stamp to now, within 60 seconds.
		Assert.Equal(type == RewardType.Potions, Math.Abs(cUtils.ConvertFromTimeToUnix(DateTime.Now) - stamp) < 60);
	}

	[Theory]
	[InlineData(cUI.UI.slotMachine, AdPlacement.SlotUI, RewardType.GoldBars, "SlotMachineReferences/lblGoldBars")]
	[InlineData(cUI.UI.grandWheel, AdPlacement.SpinUI, RewardType.SpinTokens, "UIGrandWheelReferences/lblSpinTokens")]
	[InlineData(cUI.UI.mainMenu, AdPlacement.GetMoreHUD, RewardType.GoldBars, "change_prize_dlg_group/usersGoldBars")]
	public void AVideoRefreshesTheScreenShowingItsCurrency(cUI.UI screen, AdPlacement placement, RewardType type, string label)
	{
		Play.Start();
		Play.Open(screen);

		ShowAds(placement, type);

		// Each screen's currency label shows the new holding after the video.
		Assert.Equal(Currency(type).ToString(), Play.Get<UILabel>(label).text);
	}

	[Theory]
	[InlineData(false, NetworkReachability.ReachableViaLocalAreaNetwork, mHudDialogs.DialogId.videoNotAvailable)]
	[InlineData(true, NetworkReachability.NotReachable, mHudDialogs.DialogId.internetRequired)]
	public void WithNoVideoOrOfflineItsDialogShowsAndNothingIsGranted(bool fill, NetworkReachability network, mHudDialogs.DialogId dialog)
	{
		Play.Start();
		RewardBasedVideoAd.fill = fill;
		Application.internetReachability = network;
		int sent = GameAnalytics.events.Count;

		ShowAds(AdPlacement.Store, RewardType.Coins);

		// No fill gives videoNotAvailable and no network gives internetRequired; either way no
		// coins are granted and no event is sent.
		Assert.Equal(dialog, cHudDialogs.currentDialogId);
		Assert.Equal(0, cMasterPrefs.Instance.Coins);
		Assert.Equal(sent, GameAnalytics.events.Count);
	}

	[Theory]
	[InlineData("coins", "25", "50", "100")]
	[InlineData("goldbars", "10", "20", "30")]
	[InlineData("bucks", "1", "3", "5")]
	[InlineData("potion", "1")]
	[InlineData("spintoken", "1", "2")]
	[InlineData("prize", "")]
	public void AnEggGrantsAnAmountInItsPrizeTypesRange(string prize, params string[] amounts)
	{
		Play.Start();
		var seen = new SortedSet<string>();
		// Each of 300 rounds breaks eggs 1 and 5, so that every amount of the prize type is seen;
		// the set must equal the row's list, so no other amount may appear.
		for (int round = 0; round < 300; round++)
		{
			Play.Frame(cBreakEggs.InitEggs);
			// Clearing the flag each round resets the event prize's count to 0, so a break adds
			// exactly 1.
			cMasterPrefs.Instance.ShouldShowEventRewardBtn = false;
			foreach (int egg in new[] { 1, 5 })
			{
				int before = Held(prize);
				Play.Click("BreakEggsEventRefs/eggs/" + egg);
				// Eggs whose sprite does not end with the prize name are skipped.
				if (!Play.Get<UISprite>("BreakEggsEventRefs/prizeSprites/" + egg).spriteName.EndsWith(prize)) continue;
				string amount = Play.Get<UILabel>("BreakEggsEventRefs/prizeAmount/" + egg).text;
				seen.Add(amount);
				Assert.Equal(before + (amount == "" ? 1 : int.Parse(amount)), Held(prize));
			}
		}
		Assert.Equal(new SortedSet<string>(amounts), seen);
	}
}

using GameAnalyticsSDK;
using UnityEngine;
using Xunit;

public class PrizeCabinetTests
{
	/// <summary>
	/// Path of the cabinet's reference object, used as the prefix of every button path.
	/// </summary>
	const string R = "PrizeCabinet/UIPrizeCabinetReferences/";

	/// <summary>Starts the game holding 7 coins, 4 bucks and the given prizes (table, id, colour each), then opens the cabinet.</summary>
	static pUIPrizeCabinetReferences Open(params int[] prizes)
	{
		// Prizes and currency are added in the before hook, after the reset and before
		// SceneLoading, so the cabinet finds them when it opens.
		Play.Start(() =>
		{
			// prizes must hold whole triples of table, prize id and colour.
			for (int i = 0; i < prizes.Length; i += 3) cPrizeData.AddPrize(prizes[i], prizes[i + 1], prizes[i + 2]);
			cData.AddCoins(7);
			cData.AddDollars(4);
		});
		Play.Open(cUI.UI.prizeCabinet);
		return Play.Get<pUIPrizeCabinetReferences>("PrizeCabinet/UIPrizeCabinetReferences");
	}

	static pUIPrizeCabinetSlotReferences Slot(pUIPrizeCabinetReferences refs, int index)
	{
		// The slot index is the prize id minus one, so slot 2 shows prize 3.
		return refs.slots[index].GetComponent<pUIPrizeCabinetSlotReferences>();
	}

	static int[] Counts(int tableId, int prizeId)
	{
		mPrizeSet set = cPrizeData.GetPrizeForTable(tableId, prizeId);
		return new[] { set.yellowCount, set.blueCount, set.redCount };
	}

	[Fact]
	public void OpeningShowsTableOneCountsTheFirstPrizeAndTheSavedTotals()
	{
		// Table 1 holds prize 3 in yellow twice, and table 0 holds it in blue once; the cabinet
		// shows table 1, so slot 2 reads x 2 yellow and x 0 blue.
		pUIPrizeCabinetReferences refs = Open(1, 3, 0, 1, 3, 0, 0, 3, 1);

		pUIPrizeCabinetSlotReferences slot = Slot(refs, 2);
		Assert.Equal(new[] { "x 2", "x 0", "x 0" }, new[] { slot.countYellow.text, slot.countBlue.text, slot.countRed.text });
		// A colour with some held keeps the normal sprite and an enabled collider, while a colour
		// at zero gets the disable sprite and a disabled collider.
		Assert.NotEqual(cPrizeCabinet.kSellDisableBtnSpriteName, slot.btnSellYellow.GetComponent<UISprite>().spriteName);
		Assert.True(slot.btnSellYellow.GetComponent<BoxCollider>().enabled);
		Assert.Equal(cPrizeCabinet.kSellDisableBtnSpriteName, slot.btnSellBlue.GetComponent<UISprite>().spriteName);
		Assert.False(slot.btnSellBlue.GetComponent<BoxCollider>().enabled);
		Assert.Equal("Dilophosaurus", refs.prizeName.text);
		// The first prize sells for 15 coins and 2 bucks, and the totals show the 7 and 4 added at
		// start.
		Assert.Equal(new[] { "15", "2" }, new[] { refs.sellForCoins.text, refs.sellForBucks.text });
		Assert.Equal(new[] { "7", "4" }, new[] { refs.coinsLabel.text, refs.bucksLabel.text });
		Assert.False(refs.leftScrollBtn.activeSelf);
	}

	[Fact]
	public void APrizeHeldTwiceSellsAtOnceAndTheLastOneAsksFirst()
	{
		pUIPrizeCabinetReferences refs = Open(1, 3, 0, 1, 3, 0);
		AudioSource audio = Play.Get<AudioSource>("AudioReferences");
		// Cleared so that the clip read below can only be the sale's sound, which the stub's
		// PlayOneShot stores.
		audio.clip = null;

		// With two held, one sale happens without a dialog: coins go from 7 to 52 and dollars from
		// 4 to 10, and the bucks label shows Dollars.
		Play.Click(R + "slots/2/btnSellYellow");

		Assert.Equal("x 1", Slot(refs, 2).countYellow.text);
		Assert.Equal(new[] { 52, 10 }, new[] { cMasterPrefs.Instance.Coins, cMasterPrefs.Instance.Dollars });
		Assert.Equal(new[] { "52", "10" }, new[] { refs.coinsLabel.text, refs.bucksLabel.text });
		Assert.Contains("PrizeCabinet:Sold:3", GameAnalytics.events);
		Assert.Equal("coinBuyComplete", audio.clip.name);
		Assert.False(refs.sellDialog.activeSelf);

		// Only one is left now, so the click opens the sell dialog and pays nothing yet.
		Play.Click(R + "slots/2/btnSellYellow");
		Assert.True(refs.sellDialog.activeSelf);
		Assert.Equal(52, cMasterPrefs.Instance.Coins);

		// A blue click while the dialog is up changes no count or total.
		Play.Click(R + "slots/2/btnSellBlue");
		Assert.Equal(new[] { 1, 0, 0 }, Counts(1, 3));
		Assert.Equal(new[] { 52, 10 }, new[] { cMasterPrefs.Instance.Coins, cMasterPrefs.Instance.Dollars });
	}

	[Theory]
	[InlineData("Confirm", 0, true)]
	[InlineData("Yes", 1, true)]
	[InlineData("Cancel", 2, false)]
	[InlineData("No", 1, false)]
	public void APrizeHeldOnceSellsOnlyOnceConfirmed(string button, int colorId, bool sells)
	{
		pUIPrizeCabinetReferences refs = Open(1, 4, colorId);
		GameObject sellButton = new[] { Slot(refs, 3).btnSellYellow, Slot(refs, 3).btnSellBlue, Slot(refs, 3).btnSellRed }[colorId];

		// Sent directly as a message rather than through Play.Click.
		Play.Send(R + "slots/3/" + sellButton.name, "OnClick");
		Assert.True(refs.sellDialog.activeSelf && refs.dialogBlocker.activeSelf);
		Assert.Equal(new[] { Color.yellow, Color.blue, Color.red }[colorId], refs.glowTint.color);
		// The dialog image name follows prize_jungle_ followed by the prize id, an underscore and
		// the colour id.
		Assert.Equal("prize_jungle_4_" + colorId, refs.dlgPrizeImg.spriteName);

		Play.Click(R + "sellDialog/" + button);

		Assert.False(refs.sellDialog.activeSelf || refs.dialogBlocker.activeSelf);
		// A sale of prize 4 pays 60 coins, taking 7 to 67; declining leaves 7.
		Assert.Equal(sells ? 67 : 7, cMasterPrefs.Instance.Coins);
		Assert.Equal(sells ? "67" : "7", refs.coinsLabel.text);
		Assert.Equal(sells ? 0 : 1, Counts(1, 4)[colorId]);
		Assert.Equal(sells ? "x 0" : "x 1", new[] { Slot(refs, 3).countYellow, Slot(refs, 3).countBlue, Slot(refs, 3).countRed }[colorId].text);
		// After a sale that colour is at zero, so its button shows the disable sprite and loses
		// its collider.
		Assert.Equal(sells, sellButton.GetComponent<UISprite>().spriteName == cPrizeCabinet.kSellDisableBtnSpriteName);
		Assert.Equal(!sells, sellButton.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void ASwipeShowsTheNextPrizeOnceTheTweenEnds()
	{
		pUIPrizeCabinetReferences refs = Open();

		Play.Click(R + "scrollBtnRight");

		Assert.Equal("Apatosaur", refs.prizeName.text);
		Assert.Equal(new[] { "30", "4" }, new[] { refs.sellForCoins.text, refs.sellForBucks.text });
		Assert.True(refs.scrollbulbs[1].activeSelf && !refs.scrollbulbs[0].activeSelf);
		// Each prize step moves the strip 660 to the left, so prize 2 sits at -660.
		Assert.Equal(-660f, refs.scrollParent.transform.localPosition.x);
		Assert.True(refs.leftScrollBtn.activeSelf && refs.rightScrollBtn.activeSelf);
		Assert.True(cPrizeCabinet.isScrollEnabled && refs.scrollBtnLeft.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void BrowsingStopsAtEachEnd()
	{
		pUIPrizeCabinetReferences refs = Open();

		Play.Click(R + "scrollBtnLeft");
		Assert.Equal(0f, refs.scrollParent.transform.localPosition.x);
		// Twelve right clicks from prize 1 stop at prize 10, at -9 × 660 = -5940.
		for (int i = 0; i < 12; i++) Play.Click(R + "scrollBtnRight");

		Assert.Equal(10, cPrizeCabinet.currentScrollPrizeId);
		Assert.Equal("Trex", refs.prizeName.text);
		Assert.Equal(-9 * 660f, refs.scrollParent.transform.localPosition.x);
		Assert.False(refs.rightScrollBtn.activeSelf);

		// Twelve left clicks come back to prize 1 at 0 and go no further.
		for (int i = 0; i < 12; i++) Play.Click(R + "scrollBtnLeft");
		Assert.Equal(1, cPrizeCabinet.currentScrollPrizeId);
		Assert.Equal(0f, refs.scrollParent.transform.localPosition.x);
		Assert.False(refs.leftScrollBtn.activeSelf);
	}

	[Theory]
	[InlineData(cUI.UI.none, "SceneMain")]
	[InlineData(cUI.UI.coinLab, "SceneCoinLab")]
	public void ClosingReturnsToTheMainMenuOrWhereTheRedirectSays(cUI.UI redirect, string scene)
	{
		Open();
		// none leads back to SceneMain and coinLab to SceneCoinLab; either way closing clears
		// pcRefs.
		cUI.redirectOnCloseUI = redirect;

		Play.Click("PrizeCabinet/CloseButton");

		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Null(cPrizeCabinet.pcRefs);
	}

	[Fact]
	public void TheFirstSaleUnlocksTheTraderAchievementAndReportsItOnce()
	{
		// Three yellows of prize 2, so both sales go through without the dialog, taking the count
		// from 3 to 2 to 1.
		Open(1, 2, 0, 1, 2, 0, 1, 2, 0);
		string report = gConstants.achievementIds[gConstants.kTrader] + " 100";

		Play.Click(R + "slots/1/btnSellYellow");
		Play.Click(R + "slots/1/btnSellYellow");

		// Two sales are made, yet the achievement at 100 is reported once and marked processed in
		// the saved Achievements array.
		Assert.Single(Social.reported, report);
		Assert.Equal(gConstants.kAchievementProcessed, cMasterPrefs.Instance.GetJson<int[]>("Achievements")[gConstants.kTrader]);
	}
}

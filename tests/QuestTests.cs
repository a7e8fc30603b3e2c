/*
 * Drives the quest map and its cards through the Play harness. Each test starts the game and opens
 * the map with the quest button, then clicks islands, card cells and dialog buttons by object
 * path. It then checks the active UI screen, the loaded scene, the prefs and the quest state.
 * Helpers reveal whole cards in cQuestData, buy keys while the Google Play store stub pays, and
 * follow links into other scenes. Only paid keys reveal cells; each revealed cell grants a reward
 * and shows that reward's dialog, and a complete card unlocks the next island and tier. Some tests
 * set statics inside Play.Start or Play.Frame so the change lands before or within a frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class QuestTests
{
	/// <summary>
	/// Marks every cell of the card as revealed so cQuestData treats the card as complete; the loop
	/// bound is read from the card's cellsList in gEconomy, so cards of any size work.
	/// </summary>
	static void RevealCard(int cardId)
	{
		for (int i = 0; i < gEconomy.questCardsList[cardId].cellsList.Length; i++) cQuestData.RevealCell(cardId, i);
	}

	/// <summary>
	/// Starts the game and presses the quest button, leaving the map on screen as the common first
	/// step.
	/// </summary>
	static void OpenMap()
	{
		Play.Start();
		Play.Click("QuestButton");
	}

	/// <summary>Buys bronze keys with the CoinScore button while the store pays.</summary>
	static void PayKeys(int count)
	{
		// With payment on, each CoinScore click below is a paid key purchase; the finally turns
		// payment off even if a click throws, so later clicks stay unpaid.
		Store.GooglePlay.PayNextPurchases(true);
		try { for (int i = 0; i < count; i++) Play.Click("QuestCardBottomBar/CoinScore"); }
		finally { Store.GooglePlay.PayNextPurchases(false); }
	}

	/// <summary>
	/// Clicks a button and asserts that the click loaded the named scene.
	/// </summary>
	static void ClickToScene(string path, string scene)
	{
		Play.Click(path);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	/// <summary>
	/// GameObject.Find only returns active objects, so this is true only for an active object at
	/// the path.
	/// </summary>
	static bool Active(string path) { return GameObject.Find(path) != null; }

	[Theory]
	[InlineData(gConstants.TableIdOcean, true)]
	[InlineData(gConstants.TableIdJungle, false)]
	public void TheMapShowsLocksTicksAndArrowsOfTheRevealedCards(int tableId, bool unlockEffect)
	{
		// The setup runs before the game starts, so the map opens with card 5 already complete on
		// the chosen table; Social.reported is cleared first so the unlocker report checked at the
		// end must come from this start.
		Play.Start(() => { cMasterPrefs.Instance.TableId = tableId; RevealCard(5); Social.reported.Clear(); });
		Play.Click("QuestButton");

		pQuestReferences refs = Play.Get<pQuestReferences>("quest_references");
		Assert.Equal(cUI.UI.quest, cUI.activeId);
		Assert.Equal("SceneQuest", Application.loadedLevelName);
		Assert.False(refs.angryMonkeyLock.activeSelf);
		Assert.True(refs.pigmeTick.gameObject.activeSelf);
		Assert.True(refs.fenceLock.activeSelf);
		Assert.False(refs.angryMonkeyTick.gameObject.activeSelf);
		Assert.True(refs.arrowJungle_JungleDozer.activeSelf);
		Assert.False(refs.arrowJungle_Pigmy.activeSelf);
		// The castle unlock effect shows only in the ocean row, so it depends on the current
		// table, not on the revealed card alone.
		Assert.Equal(unlockEffect, refs.castleJungleUnlockPFX.activeSelf);
		Assert.True(Play.Get<pAudioReferences>("AudioReferences").BGMusicQuest.isPlaying);
		// The expected report is the achievement id followed by the value 100.
		Assert.Contains(gConstants.achievementIds[gConstants.kUnlocker] + " 100", Social.reported);
	}

	[Fact]
	public void WhileAPowerUpIsActiveTheQuestButtonOnlyPlaysItsSound()
	{
		Play.Start();
		// The flag is set after start, so a power-up is running when the button is pressed.
		cHud.powerUpActive = true;

		Play.Click("QuestButton");

		// The scene stays the main one; the button's only effect is the sound clip on the audio
		// source.
		Assert.Equal("SceneMain", Application.loadedLevelName);
		Assert.Equal("tutorialProgress", Play.Get<AudioSource>("AudioReferences").clip.name);
	}

	[Fact]
	public void PigmeOpensItsCard()
	{
		OpenMap();
		Play.Click("Island_Pigme");

		Assert.Equal(cUI.UI.questCard, cUI.activeId);
		// Opening Pigme sets tier 5 and the jungle table, and cellRevealedId 1 points at the first
		// cell to buy, which costs 125 and has no tick yet.
		Assert.Equal(5, gSimulation.currentTier);
		Assert.Equal(gConstants.TableIdJungle, cQuestCard.cardsTableId);
		Assert.Equal(1, cQuestCard.cellRevealedId);
		Assert.True(Active("Pigme/hintDescription"));
		Assert.Equal("125", Play.Get<pQuestCellReferences>("Pigme/cellsList/0").costLabel.text);
		Assert.False(Active("Pigme/cellsList/0/greenTick"));
		Assert.True(Active("QuestCardBottomBar"));
	}

	/// <summary>
	/// The card names follow the scene objects as they stand, including Spirt.
	/// </summary>
	[Theory]
	[InlineData("Island_Angry_Monkey", "AngryMonkey")]
	[InlineData("Island_Fence", "Fence")]
	[InlineData("Island_Spirit", "Spirt")]
	public void ALockedIslandShowsItsLockOpensNoCardAndTheLockGoesBack(string island, string card)
	{
		OpenMap();
		// The tier is read before the click so the test can show that a locked island leaves it
		// unchanged.
		int tier = gSimulation.currentTier;
		Play.Click(island);
		Assert.True(Active("quest_dialogs_references/lockedIslandIcon"));
		Assert.False(Active(card));
		Assert.Equal(cUI.UI.quest, cUI.activeId);
		Assert.Equal(tier, gSimulation.currentTier);
		// Unlike the island of an opened card, a locked island keeps its collider enabled, so it
		// can be clicked again.
		Assert.True(Play.Get<BoxCollider>(island).enabled);

		// Dismissing the lock icon also removes the blocker and keeps the map as the active
		// screen.
		Play.Click("quest_dialogs_references/lockedIslandIcon");

		Assert.False(Active("quest_dialogs_references/lockedIslandIcon"));
		Assert.False(Active("quest_dialogs_references/blocker"));
		Assert.Equal(cUI.UI.quest, cUI.activeId);
	}

	[Fact]
	public void JungleCastleSwitchesToTheJungleTable()
	{
		OpenMap();
		Play.Click("Island_Jungle_Castle");

		// The castle changes the saved table and leaves the quest for the main menu in the jungle
		// scene.
		Assert.Equal(gConstants.TableIdJungle, cMasterPrefs.Instance.TableId);
		Assert.Equal(cUI.UI.mainMenu, cUI.activeId);
		Assert.Equal("SceneJungle", Application.loadedLevelName);
	}

	[Fact]
	public void AnUnpaidKeyRevealsNothing()
	{
		OpenMap();
		Play.Click("Island_Pigme");
		// Without PayKeys the store stub does not pay, so the click grants no key: cell 0 stays
		// hidden, coins stay 0 and no reward dialog opens.
		Play.Click("QuestCardBottomBar/CoinScore");

		Assert.Equal(1, cQuestCard.cellRevealedId);
		Assert.False(cQuestData.GetCardState(5).cellsStateList[0]);
		Assert.Equal(0, cMasterPrefs.Instance.Coins);
		Assert.False(Active("quest_dialogs_references/CoinDialog"));
	}

	[Fact]
	public void PaidKeysRevealTheCellsThenTheCardAndTheNextIslandOpens()
	{
		OpenMap();
		Play.Click("Island_Pigme");
		// One paid key reveals cell 0 of card 5, whose reward is 125 coins, shown in the coin
		// dialog's label and in the bottom bar's bonus label.
		PayKeys(1);
		Assert.Equal(125, cMasterPrefs.Instance.Coins);
		Assert.Equal("125", Play.Get<UILabel>("quest_dialogs_references/countCoins").text);
		Assert.True(Active("quest_dialogs_references/CoinDialog"));
		Assert.True(Active("Pigme/cellsList/0/greenTick"));
		Assert.Equal("125", Play.Get<pQuestCardBottomBarReferences>("QuestCardBottomBar").currentBonusCoins.text);

		// Three more keys reveal cells 1 to 3, four cells in all, which completes card 5 and shows
		// its congratulation text.
		PayKeys(3);
		Assert.True(cQuestData.IsCardRevealed(5));
		Assert.True(Active("Pigme/congratsDescription"));
		Play.Click("Pigme/BackButton");
		// With card 5 complete, the next island opens without its lock and raises the tier from 5
		// to 6.
		Play.Click("Island_Angry_Monkey");

		Assert.False(Active("quest_dialogs_references/lockedIslandIcon"));
		Assert.Equal(6, gSimulation.currentTier);
	}

	[Fact]
	public void TheBucksDialogGoesToTheShopAndTheShopBackToTheCard()
	{
		OpenMap();
		Play.Click("Island_Pigme");
		// Two keys end on the second cell, whose reward shows the bucks dialog; its OK button
		// leads to the shop.
		PayKeys(2);

		ClickToScene("quest_dialogs_references/bucksDialog/OkButton", "SceneShop");
		Assert.Equal(cUI.UI.shop, cUI.activeId);

		// Opening the main menu from the shop returns to the quest scene with the card still
		// active and cell 1 ticked.
		Play.Open(cUI.UI.mainMenu);
		Assert.Equal("SceneQuest", Application.loadedLevelName);
		Assert.Equal(cUI.UI.questCard, cUI.activeId);
		Assert.True(Active("Pigme/cellsList/1/greenTick"));
	}

	[Fact]
	public void TheKeysDialogAndTheCloseButtonCloseTheirDialogs()
	{
		OpenMap();
		Play.Click("Island_Pigme");
		// Three keys leave the bucks and prizes dialogs open; each closes with its own button, and
		// after the last one the blocker is gone and the card is still the active screen.
		PayKeys(3);
		Play.Click("quest_dialogs_references/bucksDialog/CloseButton");
		Assert.False(Active("quest_dialogs_references/bucksDialog"));

		Play.Click("quest_dialogs_references/prizesDialog/OkButton");

		Assert.False(Active("quest_dialogs_references/prizesDialog"));
		Assert.False(Active("quest_dialogs_references/blocker"));
		Assert.Equal(cUI.UI.questCard, cUI.activeId);
	}

	[Theory]
	[InlineData(3, "quest_dialogs_references/prizesDialog/PrizeButton", "ScenePrizes")]
	[InlineData(4, "quest_dialogs_references/upgradesDialog/upgradeNowClickScript", "SceneCoinLab")]
	[InlineData(0, "quest_dialogs_references/diamondDialog/SlotButton", "SceneSlot")]
	public void ThePrizeLinksGoToTheirScreenAndBackToTheCard(int keys, string button, string scene)
	{
		OpenMap();
		Play.Click("Island_Pigme");
		PayKeys(keys);
		// No key reward opens the diamond dialog, so the zero-key row forces it active inside a
		// frame before clicking its slot button.
		if (keys == 0) Play.Frame(() => cQuest.dlgRefs.diamondDialog.SetActive(true));

		ClickToScene(button, scene);
		// Card 5's fourth cell opens the coin lab on the chip tab at id 3, which equals (5 + 1) /
		// 2, the upgrade id used in RevealCellGrantsTheRewardOfItsType.
		if (keys == 4) Assert.Equal((UpgradeType.Chip, 3), (cCoinLab.tabToOpen, cCoinLab.idToOpen));

		// From each linked screen, opening the main menu brings back the quest scene with the
		// Pigme card shown.
		Play.Open(cUI.UI.mainMenu);
		Assert.Equal("SceneQuest", Application.loadedLevelName);
		Assert.True(Active("Pigme"));
	}

	[Fact]
	public void TheCardAndTheMapCloseButtonsGoBackAStep()
	{
		OpenMap();
		Play.Click("Island_Pigme");
		// The island's collider is off while its card is open; the back button turns it on again.
		Assert.False(Play.Get<BoxCollider>("Island_Pigme").enabled);

		Play.Click("Pigme/BackButton");
		Assert.False(Active("Pigme"));
		Assert.False(Active("QuestCardBottomBar"));
		Assert.Equal(cUI.UI.quest, cUI.activeId);
		Assert.True(Play.Get<BoxCollider>("Island_Pigme").enabled);

		Play.Click("quest_references/backBtnQuest");
		Assert.Equal(cUI.UI.mainMenu, cUI.activeId);
		Assert.Equal("SceneMain", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(gConstants.TableIdJungle, new int[0], 5)]
	[InlineData(gConstants.TableIdJungle, new[] { 5, 6 }, 7)]
	[InlineData(gConstants.TableIdJungle, new[] { 6 }, 5)]
	[InlineData(gConstants.TableIdJungle, new[] { 5, 6, 7, 8 }, gConstants.ALL_CARDS_REVEALED)]
	[InlineData(gConstants.TableIdOcean, new[] { 1, 5 }, 2)]
	public void TheCardInProgressIsTheTablesFirstNotRevealed(int tableId, int[] revealed, int expected)
	{
		// Play.Reset clears the state, so only the cards revealed here count.
		Play.Reset();
		foreach (int cardId in revealed) RevealCard(cardId);
		// Every row also reveals one cell of card 2; a partly revealed card still counts as not
		// revealed, so the ocean row, with card 1 complete, expects 2.
		cQuestData.RevealCell(2, 0);

		// Worked rows: for the jungle, revealing 5 and 6 gives 7; revealing only 6 gives 5, the
		// first gap rather than the card after the last revealed one; revealing all of 5 to 8
		// gives ALL_CARDS_REVEALED.
		Assert.Equal(expected, cQuestData.GetCurrentCardInProgressId(tableId));
	}

	[Theory]
	[InlineData(1, 1, "CoinDialog", "25 0 0 0/0/0")]
	[InlineData(5, 1, "CoinDialog", "125 0 0 0/0/0")]
	[InlineData(5, 2, "bucksDialog", "0 6 0 0/0/0")]
	[InlineData(5, 3, "prizesDialog", "0 0 1 0/0/0")]
	[InlineData(5, 4, "upgradesDialog", "0 0 0 1/0/0")]
	[InlineData(6, 4, "upgradesDialog", "0 0 0 0/1/0")]
	[InlineData(7, 4, "upgradesDialog", "0 0 0 0/0/1")]
	[InlineData(5, 5, "blocker", "0 0 0 0/0/0")]
	public void RevealCellGrantsTheRewardOfItsType(int cardId, int cell, string dialog, string granted)
	{
		OpenMap();
		// Within one frame the test sets the tier to the card, loads it into the Pigme card
		// object, picks the cell and reveals it directly, with no key purchase.
		Play.Frame(() =>
		{
			gSimulation.currentTier = cardId;
			eQuestIslandClick.LoadCard("Pigme");
			cQuestCard.cellRevealedId = cell;
			cQuestCard.RevealCell(cQuestCard.cardsTableId);
		});

		// Two cards share an upgrade id: cards 5 and 6 give (5 + 1) / 2 = 3 and (6 + 1) / 2 = 3,
		// and card 7 gives 4.
		int upgradeId = (cardId + 1) / 2;
		mPrizeSet prizes = cPrizeData.GetPrizeForTable(cQuestCard.cardsTableId, cardId);
		// The string packs coins, dollars and the table's prize count summed over yellow, blue and
		// red, then the chip, karma and special levels for that upgrade id; the row for card 6,
		// cell 4 expects 0 0 0 0/1/0, a karma level.
		Assert.Equal(granted, cMasterPrefs.Instance.Coins + " " + cMasterPrefs.Instance.Dollars + " " + (prizes.yellowCount + prizes.blueCount + prizes.redCount)
			+ " " + cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, upgradeId) + "/" + cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, upgradeId)
			+ "/" + cUpgradesData.GetUpgradeLevel(UpgradeType.Special, upgradeId));
		// Every row but the blocker row expects its dialog to be active; cell 5 grants nothing,
		// and the blocker row expects the blocker to be inactive.
		Assert.Equal(dialog != "blocker", Active("quest_dialogs_references/" + dialog));
		// Cell n sets entry n - 1 of the card state; Math.Min keeps cell 5 on index 3, which must
		// still be false, while cells 1 to 4 must be true.
		Assert.Equal(cell <= 4, cQuestData.GetCardState(cardId).cellsStateList[System.Math.Min(cell, 4) - 1]);
	}

	[Theory]
	[InlineData(7, 5, "Pigme")]
	[InlineData(9, 7, "Fence")]
	[InlineData(10, 8, "Spirt")]
	[InlineData(0, 6, "Pigme")]
	public void ARedirectBackToTheQuestReopensTheIslandsCardOnce(int island, int tier, string card)
	{
		Play.Start();
		// These statics describe a return from another screen that should reopen the quest at a
		// given island and tier.
		cUI.redirectOnCloseUI = cUI.UI.quest;
		gSimulation.isRedirectedToQuest = true;
		gSimulation.currentQuestIsland = island;
		gSimulation.currentTier = tier;

		// Opening the main menu follows the redirect: the quest scene loads with the island's card
		// open and the tier unchanged; the rows map islands 7 and 0 to Pigme, 9 to Fence and 10 to
		// Spirt.
		Play.Open(cUI.UI.mainMenu);
		Assert.Equal("SceneQuest", Application.loadedLevelName);
		Assert.True(Active(card));
		Assert.Equal(tier, gSimulation.currentTier);

		// Reopening the quest does not bring the card back, and the next main menu stays in the
		// main scene, so the redirect is used only once.
		Play.Open(cUI.UI.quest);
		Assert.False(Active(card));
		Play.Open(cUI.UI.mainMenu);
		Assert.Equal("SceneMain", Application.loadedLevelName);
	}
}

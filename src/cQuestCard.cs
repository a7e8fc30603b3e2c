/*
 * Runs the quest card for the tier in gSimulation.currentTier. OnOpen keeps the card and bottom
 * bar objects, picks the table and finds the first unrevealed cell from cQuestData's saved state.
 * Each RevealCell then saves that cell, grants its reward through GrantReward and opens the
 * matching dialog. CloseCardGoBackToQuest destroys both objects and clears the references, after
 * which the card's labels are left alone.
 */
using UnityEngine;

/// <summary>
/// The open quest card of gSimulation.currentTier: its cells, revealed one a key, each granting
/// its reward, and its bottom bar.
/// </summary>
public static class cQuestCard
{
	public static int cardsTableId = 0;

	/// <summary>
	/// 1-based: the next cell a key reveals.
	/// </summary>
	public static int cellRevealedId = 1;

	/// <summary>
	/// Reset to false on every successful reveal.
	/// </summary>
	public static bool isCellPurchased = false;

	/// <summary>
	/// Set by OnOpen and destroyed and cleared by CloseCardGoBackToQuest. A null cardRefs or
	/// bottomBarRefs means no card is open.
	/// </summary>
	private static GameObject card;
	private static GameObject bottomBar;
	private static pQuestCardReferences cardRefs;
	private static pQuestCardBottomBarReferences bottomBarRefs;

	public static void OnOpen(GameObject card_, GameObject bottomBar_)
	{
		card = card_;
		bottomBar = bottomBar_;
		cardRefs = card.GetComponent<pQuestCardReferences>();
		bottomBarRefs = bottomBar.GetComponent<pQuestCardBottomBarReferences>();
		// Tiers above 4 are jungle cards: tier 5 gives TableIdJungle and tier 4 gives
		// TableIdOcean.
		cardsTableId = gSimulation.currentTier > 4 ? gConstants.TableIdJungle : gConstants.TableIdOcean;

		mQuestCardState state = cQuestData.GetCardState(gSimulation.currentTier);
		// IndexOf finds the first unrevealed cell. For example, [true, true, false, false] gives
		// index 2, so cellRevealedId is 3. With every cell revealed IndexOf gives -1, so
		// cellRevealedId is 0 and becomes Length + 1 (5 for four cells), a value RevealCell
		// rejects.
		cellRevealedId = System.Array.IndexOf(state.cellsStateList, false) + 1;
		if (cellRevealedId == 0)
			cellRevealedId = state.cellsStateList.Length + 1;

		mQuestCell[] cells = gEconomy.questCardsList[gSimulation.currentTier].cellsList;
		// Reads cellsStateList by cell index, so it needs at least as many entries as there are
		// cells; a fresh state from cQuestData is sized to the cells.
		for (int i = 0; i < cells.Length; i++)
			ShowCell(i, cells[i], state.cellsStateList[i]);

		NGUITools.SetActive(cardRefs.congratsDescription, state.cardRevealState);
		NGUITools.SetActive(cardRefs.hintDescription, !state.cardRevealState);
		RefreshLabels();
	}

	private static void ShowCell(int index, mQuestCell cell, bool isRevealed)
	{
		pQuestCellReferences cellRefs = cardRefs.cellsList[index].GetComponent<pQuestCellReferences>();
		cellRefs.costLabel.text = cell.quantity.ToString();
		NGUITools.SetActive(cellRefs.greenTick.gameObject, isRevealed);
	}

	public static void RefreshLabels()
	{
		// Does nothing when no bottom bar is open, either before OnOpen or after the card is
		// closed.
		if (bottomBarRefs == null)
			return;

		bottomBarRefs.currentBonusCoins.text = cMasterPrefs.Instance.Coins.ToString();
		bottomBarRefs.currentPartyBucks.text = cMasterPrefs.Instance.Dollars.ToString();
	}

	/// <summary>
	/// Reveals the next cell, grants its reward on the table and shows its dialog; the last cell
	/// reveals the card.
	/// </summary>
	public static void RevealCell(int tableId)
	{
		int cardId = gSimulation.currentTier;
		mQuestCell[] cells = gEconomy.questCardsList[cardId].cellsList;
		// Once the last cell is revealed, cellRevealedId is past the end, so a further key is
		// reported to the server and changes nothing.
		if (cellRevealedId < 1 || cellRevealedId > cells.Length)
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorQuestCardInvalideState, "card " + cardId + " cell " + cellRevealedId);
			return;
		}

		int index = cellRevealedId - 1;
		mQuestCell cell = cells[index];
		cQuestData.RevealCell(cardId, index);
		isCellPurchased = false;
		cellRevealedId++;

		pQuestDialogReferences dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
		GameObject dialog = GrantReward(cell, tableId, dlgRefs);
		NGUITools.SetActive(dlgRefs.blocker, true);
		NGUITools.SetActive(dialog, true);

		// The card may already be closed, so the tick and the congrats text are updated only while
		// cardRefs is set. The reward and the achievement check happen either way.
		if (cardRefs != null)
		{
			ShowCell(index, cell, true);
			if (cQuestData.IsCardRevealed(cardId))
			{
				NGUITools.SetActive(cardRefs.congratsDescription, true);
				NGUITools.SetActive(cardRefs.hintDescription, false);
			}
		}
		if (cQuestData.IsCardRevealed(cardId))
			cLeaderboards.ValidateQuestCardsAchievement();
		RefreshLabels();
	}

	/// <summary>
	/// Grants the cell's reward by its type and returns the dialog that tells of it.
	/// </summary>
	private static GameObject GrantReward(mQuestCell cell, int tableId, pQuestDialogReferences dlgRefs)
	{
		switch (cell.type)
		{
			case gConstants.kBucksCell:
				cData.AddDollars(cell.quantity);
				dlgRefs.countBucks.text = cell.quantity.ToString();
				return dlgRefs.bucksDialog;

			// Adds prizes one at a time, so a quantity of 3 makes three AddPrize calls, each
			// validating and saving. The sprite for prize 3 in colour 1 is prize_jungle_3_1.
			case gConstants.kPrizeCell:
				for (int i = 0; i < cell.quantity; i++)
					cPrizeData.AddPrize(tableId, cell.prizeId, cell.prizeColor);
				dlgRefs.count.text = cell.quantity.ToString();
				dlgRefs.prize_img.spriteName = "prize_jungle_" + cell.prizeId + "_" + cell.prizeColor;
				return dlgRefs.prizesDialog;

			case gConstants.kCoinUpgrade:
			case gConstants.kKarmaUpgrade:
			case gConstants.kSpecialUpgrade:
				UpgradeType upgradeType = cell.type == gConstants.kCoinUpgrade ? UpgradeType.Chip
					: cell.type == gConstants.kKarmaUpgrade ? UpgradeType.Karma : UpgradeType.Special;
				cUpgradesData.IncrementUpgradeLevel(upgradeType, cell.prizeId);
				dlgRefs.upgradeName.text = upgradeType + " " + cell.prizeId;
				dlgRefs.upgradeNowClickScript.SetUpgradesSnapInfo(upgradeType, cell.prizeId);
				return dlgRefs.upgradesDialog;

			// Coin cells, and any type not listed above, grant coins.
			default:
				cData.AddCoins(cell.quantity);
				dlgRefs.countCoins.text = cell.quantity.ToString();
				return dlgRefs.CoinDialog;
		}
	}

	/// <summary>
	/// Removes the card and its bottom bar and returns to the map, refreshed when refreshMap is set.
	/// </summary>
	public static void CloseCardGoBackToQuest(bool refreshMap)
	{
		Object.Destroy(card);
		Object.Destroy(bottomBar);
		cardRefs = null;
		bottomBarRefs = null;
		// Sets the active screen directly instead of calling SetUI, so no scene loads and no
		// loading view is shown.
		cUI.activeId = cUI.UI.quest;

		cQuest.hideISlandLockedIcons();
		foreach (GameObject island in new[] { cQuest.refs.pigmeIsland, cQuest.refs.angryMonkeyIsland, cQuest.refs.fenceIsland, cQuest.refs.spirtIsland })
			island.GetComponent<BoxCollider>().enabled = true;
		if (refreshMap)
			cQuest.RefreshForUnlockedCastles();
	}
}

using System.Collections.Generic;

/// <summary>
/// The quest's progress: each card's mQuestCardState, kept in prefs. A card is revealed once all
/// its cells are.
/// </summary>
public static class cQuestData
{
	private const string kPrefsKey = "QuestCardStates";
	private const int kCardsPerTable = 4;

	public static bool IsCardRevealed(int cardId)
	{
		return GetCardState(cardId).cardRevealState;
	}

	/// <summary>
	/// The first card of the table not yet revealed, or gConstants.ALL_CARDS_REVEALED.
	/// </summary>
	public static int GetCurrentCardInProgressId(int tableId)
	{
		int firstCardId = tableId * kCardsPerTable + 1;
		for (int cardId = firstCardId; cardId < firstCardId + kCardsPerTable; cardId++)
			if (!IsCardRevealed(cardId))
				return cardId;
		return gConstants.ALL_CARDS_REVEALED;
	}

	public static mQuestCardState GetCardState(int cardId)
	{
		mQuestCardState state;
		if (!States().TryGetValue(cardId, out state))
		{
			state.Id = cardId;
			state.cellsStateList = new bool[gEconomy.questCardsList[cardId].cellsList.Length];
		}
		return state;
	}

	/// <summary>
	/// Reveals a cell of the card (0-based); with its last cell, the card is revealed.
	/// </summary>
	public static void RevealCell(int cardId, int cellIndex)
	{
		mQuestCardState state = GetCardState(cardId);
		state.cellsStateList[cellIndex] = true;
		state.cardLockState = true;
		state.cardRevealState = System.Array.TrueForAll(state.cellsStateList, revealed => revealed);

		Dictionary<int, mQuestCardState> states = States();
		states[cardId] = state;
		cMasterPrefs.Instance.SetJson(states, kPrefsKey);
	}

	private static Dictionary<int, mQuestCardState> States()
	{
		return cMasterPrefs.Instance.GetJson<Dictionary<int, mQuestCardState>>(kPrefsKey) ?? new Dictionary<int, mQuestCardState>();
	}
}

using UnityEngine;

/// <summary>
/// The game's achievements: each one's state (gConstants kAchievementLocked, UnLocked, Processed)
/// is kept in prefs, and an unlocked one is reported once to the platform.
/// </summary>
public static class cLeaderboards
{
	public static void ValidateSellPrizeAchievement()
	{
		Unlock(gConstants.kTrader);
	}

	public static void ValidateQuestCardsAchievement()
	{
		int revealed = 0;
		for (int cardId = 1; cardId <= 8; cardId++)
			if (cQuestData.IsCardRevealed(cardId))
				revealed++;

		if (revealed > 0)
			Unlock(gConstants.kUnlocker);
		if (revealed == 8)
			Unlock(gConstants.kMasterQuester);
	}

	private static void Unlock(int achievement)
	{
		int[] states = cMasterPrefs.Instance.GetJson<int[]>("Achievements") ?? new int[gConstants.kMaxAchievements];
		if (states[achievement] == gConstants.kAchievementLocked)
			SetState(states, achievement, gConstants.kAchievementUnLocked);

		if (states[achievement] == gConstants.kAchievementUnLocked)
		{
			Social.ReportProgress(gConstants.achievementIds[achievement], 100.0, success =>
			{
				if (success)
					SetState(states, achievement, gConstants.kAchievementProcessed);
			});
		}
	}

	private static void SetState(int[] states, int achievement, int state)
	{
		states[achievement] = state;
		cMasterPrefs.Instance.SetJson(states, "Achievements");
	}
}

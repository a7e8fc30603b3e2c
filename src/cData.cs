/// <summary>
/// Adds to the player's currencies in cMasterPrefs. Bucks are the saved Dollars, potions the
/// InstantKarmaCount.
/// </summary>
public static class cData
{
	/// <summary>
	/// Returns the new coin total.
	/// </summary>
	public static int AddCoins(int amount)
	{
		cMasterPrefs.Instance.Coins += amount;
		return cMasterPrefs.Instance.Coins;
	}

	public static void AddDollars(int amount)
	{
		cMasterPrefs.Instance.Dollars += amount;
	}

	public static void AddBucks(int amount)
	{
		AddDollars(amount);
	}

	public static void AddSpinTokens(int amount)
	{
		cMasterPrefs.Instance.SpinTokens += amount;
	}

	public static void AddPotions(int amount)
	{
		cMasterPrefs.Instance.InstantKarmaCount += amount;
	}

	public static void AddGoldbars(int amount)
	{
		cMasterPrefs.Instance.GoldBars += amount;
	}

	/// <summary>
	/// One more coin in the prize dropper's bar.
	/// </summary>
	public static void AddPrizeDropperCoins()
	{
		cMasterPrefs.Instance.PrizeDropperCoins++;
	}
}

using Debug = DebugUtility.Debug;

/// <summary>
/// The main menu's HUD. It keeps what it shows in these fields and logs each change.
/// </summary>
public static class cHud
{
	public static string coinText = string.Empty;
	public static string potionCount = string.Empty;
	public static int prizeDropperCoins = 0;
	public static int karmaType = 0;
	public static bool eventRewardBtnShown = false;

	/// <summary>
	/// Set while a power-up plays on the table.
	/// </summary>
	public static bool powerUpActive = false;

	public static void OnOpen()
	{
		SetCoinText(cMasterPrefs.Instance.Coins.ToString());
		UpdatePotionCount();
		UpdatePrizeDropperBar();
		UpdateBottomRightBtns();
		karmaType = cTableCurrentKarmas.GetKarmaTypeForCurrentTable();
		Debug.Log("HUD karma type " + karmaType);
	}

	public static void SetCoinText(string text)
	{
		coinText = text;
		Debug.Log("HUD coins " + text);
	}

	public static void UpdatePotionCount()
	{
		potionCount = cMasterPrefs.Instance.InstantKarmaCount.ToString();
		Debug.Log("HUD potions " + potionCount);
	}

	public static void UpdatePrizeDropperBar()
	{
		prizeDropperCoins = cMasterPrefs.Instance.PrizeDropperCoins;
		Debug.Log("HUD prize dropper bar " + prizeDropperCoins);
	}

	public static void UpdateBottomRightBtns()
	{
		eventRewardBtnShown = cMasterPrefs.Instance.ShouldShowEventRewardBtn;
		Debug.Log("HUD event reward button " + (eventRewardBtnShown ? "shown" : "hidden"));
	}

	public static bool isPowerUpActive()
	{
		return powerUpActive;
	}
}

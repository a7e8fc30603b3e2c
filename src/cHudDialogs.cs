using Debug = DebugUtility.Debug;

/// <summary>
/// The HUD's dialogs and the purchase waiter. It keeps the open dialog in currentDialog and logs
/// each change.
/// </summary>
public static class cHudDialogs
{
	public static mHudDialogs.DialogId currentDialogId = mHudDialogs.DialogId.none;
	public static mHudDialogs currentDialog;
	public static bool isWaiterShown = false;

	/// <summary>
	/// The potion count the instant karma dialog shows.
	/// </summary>
	public static int karmaDialogPotions = 0;

	public static void ShowDialog(mHudDialogs.DialogId id, string errorMessage = null)
	{
		DisableWaiter();
		currentDialog = new mHudDialogs { id = id, errorMessage = errorMessage };
		currentDialogId = id;
		Debug.Log("Dialog " + id + (errorMessage == null ? string.Empty : ": " + errorMessage));
	}

	public static void CloseDialog()
	{
		currentDialog = new mHudDialogs();
		currentDialogId = mHudDialogs.DialogId.none;
	}

	public static void EnableWaiter()
	{
		isWaiterShown = true;
		Debug.Log("Waiter shown");
	}

	public static void DisableWaiter()
	{
		if (isWaiterShown)
			Debug.Log("Waiter hidden");
		isWaiterShown = false;
	}

	public static void ShowNetworkDialog()
	{
		ShowDialog(mHudDialogs.DialogId.internetRequired);
	}

	public static void ShowEnableIOSPaymentsDialog()
	{
		ShowDialog(mHudDialogs.DialogId.internetError, "In-app purchases are turned off in Settings.");
	}

	public static void ShowGoogleLoginError()
	{
		ShowDialog(mHudDialogs.DialogId.internetError, "Sign in to Google Play to buy.");
	}

	public static void ShowErrorDialog()
	{
		ShowDialog(mHudDialogs.DialogId.internetError, "The purchase did not go through.");
	}

	/// <summary>
	/// Ends a purchase's waiter, and with closeDialog its error dialog too.
	/// </summary>
	public static void ClosePurchaseDialog(bool closeDialog)
	{
		DisableWaiter();
		if (closeDialog && currentDialogId == mHudDialogs.DialogId.internetError)
			CloseDialog();
	}

	public static void UpdateKarmaDlgBuyBtn()
	{
		UpdateInstantKarmaDialogCurrency();
	}

	public static void UpdateInstantKarmaDialogCurrency()
	{
		karmaDialogPotions = cMasterPrefs.Instance.InstantKarmaCount;
		Debug.Log("Instant karma dialog potions " + karmaDialogPotions);
	}
}

using UnityEngine;

/// <summary>
/// The main menu's tab dialog.
/// </summary>
public static class cMainMenu
{
	/// <summary>
	/// Shows the player's currencies on the menu's labels.
	/// </summary>
	public static void ShowMenuDialog()
	{
		pMenuRefs refs = Object.FindObjectOfType(typeof(pMenuRefs)) as pMenuRefs;
		if (refs == null)
			return;

		refs.coins.text = cMasterPrefs.Instance.Coins.ToString();
		refs.bucks.text = cMasterPrefs.Instance.Dollars.ToString();
		refs.spinTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
		refs.goldbars.text = cMasterPrefs.Instance.GoldBars.ToString();
		refs.potions.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
	}
}

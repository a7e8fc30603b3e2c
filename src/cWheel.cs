using UnityEngine;

/// <summary>
/// The grand wheel.
/// </summary>
public static class cWheel
{
	/// <summary>
	/// Shows the player's spin tokens and gold bars on the wheel.
	/// </summary>
	public static void UpdateNewsFeed()
	{
		pUIGrandWheelReferences refs = Object.FindObjectOfType(typeof(pUIGrandWheelReferences)) as pUIGrandWheelReferences;
		if (refs == null)
			return;

		refs.lblSpinTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
		refs.lblGoldBar.text = cMasterPrefs.Instance.GoldBars.ToString();
	}
}

using UnityEngine;

/// <summary>
/// The slot machine.
/// </summary>
public static class cSlot
{
	/// <summary>
	/// The object that last touched each winning slot.
	/// </summary>
	public static GameObject prizeSlot1;
	public static GameObject prizeSlot2;
	public static GameObject prizeSlot3;

	/// <summary>
	/// Shows the player's gold bars and spin tokens on the machine.
	/// </summary>
	public static void UpdateNewsFeed()
	{
		pSlotMachineReferences refs = Object.FindObjectOfType(typeof(pSlotMachineReferences)) as pSlotMachineReferences;
		if (refs == null)
			return;

		refs.lblGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString();
		refs.lblTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
	}
}

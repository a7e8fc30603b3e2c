/*
 * Sets the stored prize dropper coin count back to zero on click.
 */
using UnityEngine;
using DebugUtility;

public class eResetPrizeBar : MonoBehaviour 
{
	void OnClick()
	{
		cMasterPrefs.Instance.PrizeDropperCoins = 0;
	}
	
}

/*
 * Adds prize dropper coins through cData, then redraws the HUD prize dropper bar.
 */
using UnityEngine;

public class ePrizeBar : MonoBehaviour 
{
	void OnClick()
	{
		cData.AddPrizeDropperCoins();
		cHud.UpdatePrizeDropperBar();
	}
	
}

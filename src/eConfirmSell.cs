/*
 * Confirms a sale by hiding the dialog, floating the rewards, then selling the selected prize.
 */
using UnityEngine;

public class eConfirmSell : MonoBehaviour 
{	
	void OnClick()
	{
		cPrizeCabinet.HideDialog();
		
		cPrizeCabinet.FloatCoinsAndBucks();
		
		// Sells the prize last stored through SetSelectedPrizeInfo, which eSellPrizeBtn sets
		// before showing the confirmation dialog.
		cPrizeCabinet.SellSelectedPrize();
	}
	
}

/*
 * Sets the current table's karma type from the Inspector value, then reopens the HUD.
 */
using UnityEngine;

public class eSetKarma : MonoBehaviour 
{
	public int karmaType = 0;
	
	void OnClick()
	{
		cTableCurrentKarmas.SetKarmaTypeForCurrentTable(this.karmaType);
		
		cHud.OnOpen();

		
	}
	
}

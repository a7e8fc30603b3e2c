/*
 * Adds the Inspector-set count to the instant karma total; the default of 0 adds nothing.
 */
using UnityEngine;

public class ePlusPotion : MonoBehaviour 
{
	public int count = 0;
	
	void OnClick()
	{
		cMasterPrefs.Instance.InstantKarmaCount += this.count;
		
		cPlayerEditor.Refresh();				
	}
	
}

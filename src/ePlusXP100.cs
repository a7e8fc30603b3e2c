/*
 * Adds increment XP, 100 by default, per click, then refreshes the editor.
 */
using UnityEngine;

public class ePlusXP100 : MonoBehaviour 
{
	public int increment = 100;
	
	void OnClick()
	{
		cMasterPrefs.Instance.XP+=increment;
		
		cPlayerEditor.Refresh();				
		
	}
	
}

/*
 * Adds ten XP per click, then refreshes the player editor display.
 */
using UnityEngine;

public class ePlusXP10 : MonoBehaviour 
{
	void OnClick()
	{
		cMasterPrefs.Instance.XP = cMasterPrefs.Instance.XP+10;
		
		cPlayerEditor.Refresh();				
		
	}
	
}

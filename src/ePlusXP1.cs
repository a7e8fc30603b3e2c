/*
 * Adds one XP per click, then refreshes the player editor display.
 */
using UnityEngine;

public class ePlusXP1 : MonoBehaviour 
{
	void OnClick()
	{
		cMasterPrefs.Instance.XP++;
		
		cPlayerEditor.Refresh();				
		
	}
	
}

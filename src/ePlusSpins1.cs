/*
 * Adds one spin token per click, then refreshes the player editor.
 */
using UnityEngine;

public class ePlusSpins1 : MonoBehaviour 
{
	void OnClick()
	{
		cMasterPrefs.Instance.SpinTokens++;
		
		cPlayerEditor.Refresh();				
	}
	
}

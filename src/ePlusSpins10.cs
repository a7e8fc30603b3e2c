/*
 * Adds count spin tokens, ten unless changed in the Inspector, then refreshes the editor.
 */
using UnityEngine;

public class ePlusSpins10 : MonoBehaviour 
{
	public int count = 10;
	
	void OnClick()
	{
		cMasterPrefs.Instance.SpinTokens += this.count;
		
		cPlayerEditor.Refresh();				
	}
	
}

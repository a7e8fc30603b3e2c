/*
 * Editor button that raises the Special upgrade with id 1, then refreshes the player editor.
 */
using UnityEngine;

public class ePlusLevelRegen : MonoBehaviour 
{
	void OnClick()
	{
		cUpgradesData.IncrementUpgradeLevel(UpgradeType.Special, 1);
		
		cPlayerEditor.Refresh();				
	}
	
}

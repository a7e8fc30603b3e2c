/*
 * Editor button that raises the Chip upgrade with id 8, then refreshes the player editor.
 */
using UnityEngine;

public class ePlusLevelPrize : MonoBehaviour 
{
	void OnClick()
	{
		cUpgradesData.IncrementUpgradeLevel(UpgradeType.Chip, 8);
		
		cPlayerEditor.Refresh();				
	}
	
}

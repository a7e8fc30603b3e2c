/*
 * Editor button that raises the Chip upgrade with id 2, then refreshes the player editor.
 */
using UnityEngine;

public class ePlusLevelXP : MonoBehaviour 
{
	public int increase = 1;
	
	void OnClick()
	{
		cUpgradesData.IncrementUpgradeLevel(UpgradeType.Chip, 2);
		
		cPlayerEditor.Refresh();				
		
	}
	
}

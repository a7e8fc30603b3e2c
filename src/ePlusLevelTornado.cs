/*
 * Editor button that raises the Karma upgrade with id 4, then refreshes the player editor.
 */
using UnityEngine;

public class ePlusLevelTornado : MonoBehaviour 
{
	void OnClick()
	{
		cUpgradesData.IncrementUpgradeLevel(UpgradeType.Karma, 4);
		
		cPlayerEditor.Refresh();				
	}
	
}

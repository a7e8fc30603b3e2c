/*
 * Adds prize id 6 to the current table for each colour index 0 to 2, then refreshes the editor.
 */
using UnityEngine;

public class ePrizeClock : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,6,0 ); //Light 
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,6,1 ); //Normal 
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,6,2 ); //Dark
		
		cPlayerEditor.Refresh();				
		
	}
	
}

/*
 * Adds prize id 2 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizePuppy : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,2,0 ); //Light //puppy
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,2,1 ); //Normal //puppy
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,2,2 ); //Dark //puppy
		
		cPlayerEditor.Refresh();				
		
	}
	
}

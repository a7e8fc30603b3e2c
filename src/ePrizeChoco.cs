/*
 * Adds prize id 4 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizeChoco : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,4,0 ); //Light //choco
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,4,1 ); //Normal //choco
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,4,2 ); //Dark //choco
		
		cPlayerEditor.Refresh();				
		
	}
	
}

/*
 * Adds prize id 9 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizeMonkey : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,9,0 ); //Light //monkey
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,9,1 ); //Normal //monkey
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,9,2 ); //Dark  //monkey
		
		cPlayerEditor.Refresh();				
		
	}
	
}

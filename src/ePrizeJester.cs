/*
 * Adds prize id 10 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizeJester : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,10,0 ); //Light //jester
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,10,1 ); //Normal //jester
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,10,2 ); //Dark  //jester
		
		cPlayerEditor.Refresh();				
		
	}
	
}

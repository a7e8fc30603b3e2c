/*
 * Adds prize id 1 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizeCandy : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,1,0 ); //Light //candy
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,1,1 ); //Normal //candy
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,1,2 ); //Dark  //candy
		
		cPlayerEditor.Refresh();				
		
	}
	
}

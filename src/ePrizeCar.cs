/*
 * Adds prize id 8 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizeCar : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,8,0 ); //Light //car
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,8,1 ); //Normal //car
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,8,2 ); //Dark  //car
		
		cPlayerEditor.Refresh();				
		
	}
	
}

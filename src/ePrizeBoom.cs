/*
 * Adds prize id 3 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizeBoom : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,3,0 ); //Light //boom
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,3,1 ); //Normal //boom
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,3,2 ); //Dark //boom
		
		cPlayerEditor.Refresh();				
		
	}
	
}

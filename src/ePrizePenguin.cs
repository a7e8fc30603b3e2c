/*
 * Adds prize id 5 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizePenguin : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,5,0 ); //Light //penguin
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,5,1 ); //Normal //penguin
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,5,2 ); //Dark //penguin
		
		cPlayerEditor.Refresh();				
		
	}
	
}

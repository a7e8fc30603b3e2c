/*
 * Adds prize id 7 to the current table once for each colour index 0 to 2, then refreshes the
 * player editor.
 */
using UnityEngine;

public class ePrizePanda : MonoBehaviour 
{
	void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,7,0 ); //Light //panda
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,7,1 ); //Normal //panda
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId ,7,2 ); //Dark  //panda
		
		cPlayerEditor.Refresh();				
		
	}
	
}

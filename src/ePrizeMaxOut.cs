using UnityEngine;

public class ePrizeMaxOut : MonoBehaviour 
{
	public int amount = 5;
	
	void OnClick()
	{
		int tableId = cMasterPrefs.Instance.TableId ;
		
		// Adds amount copies of prizes 1-10 in all three colors; the default 5 gives 5 x 10 x 3 =
		// 150 AddPrize calls.
		for(int i=0; i<amount; i++)
		{
			for (int j=1; j<=10; j++)//we start frm 1 and end at 10
			{
				cPrizeData.AddPrize(tableId, j,0); //Light
				cPrizeData.AddPrize(tableId, j,1); //Normal
				cPrizeData.AddPrize(tableId, j,2); //Dark
			}
		}
		
		
		
		cPlayerEditor.Refresh();				
		
	}
	
}

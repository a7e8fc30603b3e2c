/*
 * Sell button for one prize in the prize cabinet, set up in the Inspector with prize, colour and
 * table ids. A click stores those ids as the cabinet's selection. A prize that the prize data
 * marks important gets a confirmation dialog; any other prize is sold at once, its rewards float
 * away and its labels refresh after a delay. Start must run before a click, because it looks up
 * the cabinet references that the float and the coroutine use.
 */
using UnityEngine;
using System.Collections;
using DebugUtility;

public class eSellPrizeBtn : MonoBehaviour 
{
	public int prizeId = 0;
	
	public int colorId = 0; //0 = light, 1 = normal, 2 = dark
	
	public int tableId = 0;
	
	private pUIPrizeCabinetReferences refs;
	
	void Start() 
    {
        refs = GameObject.Find("UIPrizeCabinetReferences").GetComponent<pUIPrizeCabinetReferences>();
    }
	
	void OnClick()
	{
		// Stored first so that both the direct sale here and the confirm button act on this prize.
		cPrizeCabinet.SetSelectedPrizeInfo(this.prizeId, this.colorId, this.tableId);
		
		if (cPrizeData.IsImportantPrize(this.tableId, this.prizeId, this.colorId))
		{
			// Saves this button's position in the cabinet before the dialog opens.
			cPrizeCabinet.sellbuttonPos = this.gameObject.transform.localPosition;
			
			cPrizeCabinet.ShowSellConfirmationDialog(this.prizeId, this.colorId, this.tableId);	
			
		}
		else 
		{
			cPrizeCabinet.SellSelectedPrize();
			
			this.FloatCoinsAndBucks();
			
            // A static coroutine needs a MonoBehaviour to run on, so refs hosts it; the labels
            // refresh 0.35 s later.
            refs.StartCoroutine(RefreshLables());
		}
	}
	
	private void FloatCoinsAndBucks()
	{
		iTween.Stop();

		refs.floatingBucks.SetActive(true);
		refs.floatingCoins.SetActive(true);
		
		// The start point depends on colour: 0 is (-150,-180), 1 is (0,-209) and 2 is (150,-180).
		// Any other id keeps the previous position.
		if (this.colorId == 0)
		{
			refs.floatingBucks.transform.localPosition = new Vector3(-150.0f, -180.0f, 0.0f);
			refs.floatingCoins.transform.localPosition = new Vector3(-150.0f, -180.0f, 0.0f);
		}
		
		if (this.colorId == 1)
		{
			refs.floatingBucks.transform.localPosition = new Vector3(0.0f, -209.0f, 0.0f);
			refs.floatingCoins.transform.localPosition = new Vector3(0.0f, -209.0f, 0.0f);
		}
		
		if (this.colorId == 2)
		{
			refs.floatingBucks.transform.localPosition = new Vector3(150.0f, -180.0f, 0.0f);
			refs.floatingCoins.transform.localPosition = new Vector3(150.0f, -180.0f, 0.0f);
		}
		
		Hashtable args = new Hashtable();

		//Bucks
		Vector3[] bucksPath = new Vector3[2];
		// Read after the local position is set, so the path starts at that spot in world space.
		bucksPath[0] 		= refs.floatingBucks.transform.position;
		bucksPath[1] 		= new Vector3(44.54f, 362.0f, 0.0f);
		
		//Coins
		Vector3[] coinsPath = new Vector3[2];
		coinsPath[0] 		= refs.floatingBucks.transform.position;
		coinsPath[1] 		= new Vector3(-92.42f, 362.0f, 0.0f);

		
		//duration parameter for this thing...
		args.Add("time", 0.75f);
		
		args.Add("easetype", iTween.EaseType.easeOutCubic);
        args.Add("looptype", iTween.LoopType.none);
		
		
        args.Add("path", bucksPath);
        
        iTween.MoveTo(refs.floatingBucks, args);
		
		//Coins
		args.Clear();
		
		args.Add("time", 0.75f);
		
		args.Add("easetype", iTween.EaseType.easeOutCubic);
        args.Add("looptype", iTween.LoopType.none);
		
        args.Add("path", coinsPath);

        iTween.MoveTo(refs.floatingCoins, args);
	}
	
	public static IEnumerator RefreshLables()
    {
        yield return new WaitForSeconds(0.35f);

        cPrizeCabinet.RefreshCountLables();
    }
}

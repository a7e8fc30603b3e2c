/*
 * Yes/No button for the prize cabinet dialog. Either choice hides the dialog. Yes sells the prize
 * described by the cabinet's current prize id, colour and table fields, then starts the cabinet's
 * coin-and-bucks float. The class also holds its own float routine, which places both float
 * objects at this button's local position and tweens them to fixed targets. A static coroutine
 * refreshes the count labels 0.35 s after it starts.
 */
using UnityEngine;
using System.Collections;
using DebugUtility;

public class eDialogClick : MonoBehaviour 
{
	public enum Type 
	{
		Yes = 0,
		No,
	}
	
	/// <summary>
	/// Set in the Inspector; any value other than Yes only closes the dialog.
	/// </summary>
	public Type type;
	
	private pUIPrizeCabinetReferences refs;
	
	void OnClick()
	{
		cPrizeCabinet.HideDialog();
		
		if (type == Type.Yes)
		{	
			cPrizeCabinet.SellPrize(cPrizeCabinet.currentPrizeId, cPrizeCabinet.currentPrizeColor, cPrizeCabinet.currentTableId);
			
			cPrizeCabinet.FloatCoinsAndBucks();
		}
	}
	
	
	private void FloatCoinsAndBucks()
	{
		DebugUtility.Debug.Log("Flaot away");
		
		refs = cPrizeCabinet.pcRefs;
		
		// Stops running tweens so a new float starts cleanly from the reset position.
		iTween.Stop();
		
		refs.floatingBucks.SetActive(true);
		refs.floatingCoins.SetActive(true);
		
		refs.floatingBucks.transform.localPosition = this.gameObject.transform.localPosition;
		refs.floatingCoins.transform.localPosition = this.gameObject.transform.localPosition;
		
		Hashtable args = new Hashtable();

		//Bucks
		Vector3[] bucksPath = new Vector3[2];
		// Each path has two points: the current world position and a fixed target at y 362, with x
		// 44.54 for bucks and -92.42 for coins.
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
        // Waits 0.35 s, shorter than the 0.75 s float, before reading the counts again.
        yield return new WaitForSeconds(0.35f);

        cPrizeCabinet.RefreshCountLables();
    }	
	
}

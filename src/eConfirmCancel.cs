/*
 * On click, closes the prize cabinet dialog without selling anything.
 */
using UnityEngine;

public class eConfirmCancel : MonoBehaviour 
{	
	void OnClick()
	{
		cPrizeCabinet.HideDialog();
	}
	
}

/*
 * When a swipe ends, re-enables the prize cabinet's buttons.
 */
using UnityEngine;

public class eSwipeController : MonoBehaviour 
{
	
	public void OnSwipeEnd()
	{
		cPrizeCabinet.EnableButtons();
	}
}

/*
 * Component whose click handler, as written, performs no action at all.
 */
using UnityEngine;
using DebugUtility;

public class eCoinSCoreInstantUnlock : MonoBehaviour 
{	
	void OnClick()
	{
		
		
	}
	
}

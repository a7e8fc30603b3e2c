/*
 * Holds the main HUD object and its blast-outs object for shared access.
 */
using UnityEngine;

public class pUICommonReferences : MonoBehaviour {
	public UnityEngine.GameObject uiMainHud;
	public UnityEngine.GameObject uiMainHudBlastOuts;



	

}

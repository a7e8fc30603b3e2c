/*
 * Per-coin flags and renderer materials, read and set by other scripts.
 */
using UnityEngine;

public class pCoinState : MonoBehaviour {
	//Coin Visual Control
	public bool touchingMagnet;
	public bool playLongDropSound;
	public bool canPlaySound;
	public Renderer rendererRef;
	public Material redMaterial;
	public Material regularMaterial;
}

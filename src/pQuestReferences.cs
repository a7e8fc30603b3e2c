/*
 * Holds the quest map UI: panels and cameras, the jungle castle, each power-up island with its
 * tick sprite and for some a lock object, back buttons, and guide arrows for the ocean and jungle
 * maps.
 */
using UnityEngine;

public class pQuestReferences : MonoBehaviour {
	
	//quest UI

	public UnityEngine.GameObject questUI;
	public UnityEngine.GameObject questPanel;
	public UnityEngine.GameObject questCardUI;
	public GameObject questCardCarnivalHF;
	public GameObject questCardVodoHF;
	public UnityEngine.GameObject questCardPanel;
	/// <summary>
	/// jigsawCam is an NGUI UICamera, while questPfxCam is a plain Unity Camera.
	/// </summary>
	public UICamera jigsawCam;
	public UnityEngine.Camera questPfxCam;
	public UnityEngine.GameObject clouds;
	public UnityEngine.GameObject miniFireWorks;

	public UnityEngine.GameObject castleJungle;
	public UnityEngine.GameObject castleJungleUnlockPFX;

	/// <summary>
	/// Islands follow the pattern island object, optional lock, tick sprite; shield, mega dozer and
	/// tornado have no lock field.
	/// </summary>
	public UnityEngine.GameObject cannonIsland;
	public UnityEngine.GameObject cannonLock;
	public UISprite cannonTick;
	
	public UnityEngine.GameObject shieldIsland;
	public UISprite shieldTick;
	
	public UnityEngine.GameObject megaDozerIsland;
	public UISprite dozerTick;
	
	public UnityEngine.GameObject TornadoIsland;
	public UISprite tornadoTick;
	
	public UnityEngine.GameObject pigmeIsland;
	public UnityEngine.GameObject pigmeLock;
	public UISprite pigmeTick;
	
	public UnityEngine.GameObject angryMonkeyIsland;
	public UnityEngine.GameObject angryMonkeyLock;
	public UISprite angryMonkeyTick;
	
	public UnityEngine.GameObject fenceIsland;
	public UnityEngine.GameObject fenceLock;
	public UISprite fenceTick;
	
	public UnityEngine.GameObject spirtIsland;
	public UnityEngine.GameObject spirtLock;
	public UISprite spirtTick;
	
	public UnityEngine.GameObject backBtnQuest;
	public UnityEngine.GameObject backBtnCard;
	
	public UIPanel subPanel;
	
	/// <summary>
	/// Each map has one main arrow and one arrow per island.
	/// </summary>
	public GameObject arrowOcean;
	public GameObject arrowOcean_Cannon;
	public GameObject arrowOcean_Shield;
	public GameObject arrowOcean_MegaDozer;
	public GameObject arrowOcean_Tornado;
	
	public GameObject arrowJungle;
	public GameObject arrowJungle_Pigmy;
	public GameObject arrowJungle_JungleDozer;
	public GameObject arrowJungle_Fence;
	public GameObject arrowJungle_Spirit;



}

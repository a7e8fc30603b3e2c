/*
 * Holds the quest dialogs: one per reward kind with its count label, a prize dialog with an image,
 * an upgrade dialog, and a blocker object.
 */
using UnityEngine;

public class pQuestDialogReferences : MonoBehaviour { 

	public GameObject blocker;

	public GameObject bucksDialog;
	public UILabel countBucks;

	public GameObject lockedIslandIcon;
	
	public GameObject goldBarsDialog;
	public UILabel countGoldBars;

	public GameObject diamondDialog;
	public UILabel countDiamonds;

	public GameObject CoinDialog;
	public UILabel countCoins;

	public GameObject prizesDialog;
	public UILabel count;
	public UISprite prize_img;

	public GameObject  upgradesDialog;

	public GameObject cellRevealEffect;
	
	//upgrade dialog
	public UILabel upgradeName;
	public GameObject[] stars;
	public UISprite chip_img;

	/// <summary>
	/// The upgrade-now click script, of type eDialogPrizeClick, is held here so other code can
	/// reach it.
	/// </summary>
	public eDialogPrizeClick upgradeNowClickScript;


}

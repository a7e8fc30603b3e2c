/*
 * Holds the slot machine screen's widgets: currency and bet labels, win title and animations,
 * reels and lights, ocean and jungle header-footer sets, buttons, and dialogs for lacking gold
 * bars, bucks or diamonds.
 */
using UnityEngine;

public class pSlotMachineReferences : MonoBehaviour {

	public UILabel lblCoins;
	public UILabel lblDiamonds;
	public UILabel lblTokens;
	public UILabel lblPotion;
	
	public UILabel lblGoldBars;
	public UILabel lblBucks;
	public UILabel lblBetAmount;
	public UILabel lblBetFactorCountMachine;
	public UILabel winningLabel;
	public UISprite winningSmallSprite;
	
	/// <summary>
	/// These two are typed components rather than GameObjects, so callers can use them without
	/// GetComponent.
	/// </summary>
	public ePayTableDlg payTableDlgController;
	public TweenScale comingSoonAnim;
	
	public GameObject jungleHeaderFooterParent;
	public GameObject oceanHeaderFooterParent;
	
	public UISprite backBtnBg;
	
	public GameObject normalTitle;
	public GameObject winTitle;
	public UILabel WinPrizeLabel;
	
	/// <summary>
	/// reels gets its length from the Inspector.
	/// </summary>
	public GameObject[] reels;
	public GameObject sidebulbs;
	public GameObject toplights;

	//dailogues
	public GameObject moreGoldBarDlg;
	public GameObject moreBuckBarDlg;
	// Need More GoldBars Diamond Label
	public GameObject diamondsDialog; 
	public UILabel dlgDiamondCountLabel;
	
	public GameObject touchBlocker;
	
	public GameObject winningSlotAnimation_1;
	public GameObject winningSlotAnimation_2;
	public GameObject winningSlotAnimation_3;
	public GameObject winningBoxes;
	
	public UIImageButton betGoldBarsButton;
	public UIImageButton spinButton;
	
	public UIImageButton payTableBtn;

	public UISpriteAnimation handleAnimation;

	public UISprite betMode;
	public UISprite betModeTotal;

	public GameObject newsFeed;
	public BoxCollider tvButtonCollider;


}

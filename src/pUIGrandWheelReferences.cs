/*
 * Holds the prize wheel screen: currency and token labels, the spinner image and spin button, a
 * token and prize dialog with left and right icon variants, ocean and jungle wheels with their
 * header-footer sets, a diamond dialog and a news feed. Nothing runs here; wheel code reads these
 * fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class pUIGrandWheelReferences : MonoBehaviour {
	
	
	/// <summary>
	/// Objects to turn off by default, as in the coin lab references.
	/// </summary>
	public List<UnityEngine.GameObject> defaultDeactivationList;
	
	
	public UnityEngine.GameObject dialogGroup;
	
	public UnityEngine.GameObject btnClose;
	
	public UnityEngine.GameObject btnBuyTokens;
	
	public UILabel lblSpinTokens;
	public UILabel lblCoins;
	public UILabel lblBucks;
	public UILabel lblGoldBar;
	public UILabel lblDiamond;
	
	
	public GameObject imgWheelSpinner;
	
	public UIImageButton btnSpin;
	
	public UnityEngine.GameObject img_notch;
	
	public UnityEngine.GameObject dlg_bg;
	public UnityEngine.GameObject dlg_shade;
	public UnityEngine.GameObject dlg_caption_tokens;
	public UnityEngine.GameObject dlg_icon_token_left;
	public UnityEngine.GameObject dlg_icon_token_right;
	public UnityEngine.GameObject dlg_btn_cancel;
	public UnityEngine.GameObject dlg_watch_video;

	public GameObject dlg_btn_cancel_sprite;

	public UnityEngine.GameObject  dlg_lbl_item_title;

	
	/// <summary>
	/// The left and right dialog slots each have coins, dollars, gold bar and diamond objects plus
	/// a prize sprite; the caller enables the ones that match the prize.
	/// </summary>
	public UnityEngine.GameObject  dlg_left_coins;
	public UnityEngine.GameObject   dlg_left_dollars;
	public UnityEngine.GameObject   dlg_right_coins;
	public UnityEngine.GameObject   dlg_right_dollars;

	public UnityEngine.GameObject   dlg_icon_left_GoldBar;
	public UnityEngine.GameObject   dlg_icon_right_GoldBar;
	public UnityEngine.GameObject   dlg_icon_left_Diamonds;
	public UnityEngine.GameObject   dlg_icon_right_Diamonds;

	public UnityEngine.GameObject dlg_tokens_ok;
	public UnityEngine.GameObject dlg_tokens_ok_sprite;
	public UISprite dlg_right_prize;
	public UISprite dlg_left_prize;
	
	
	public GameObject oceanHeaderFooterParent;
	public GameObject jungleHeaderFooterParent;
	/// <summary>
	/// The wheels come in an ocean and a jungle pair, like the header-footer parents.
	/// </summary>
	public GameObject wheelOcean;
	public GameObject wheelJungle;
	public GameObject CloseBtn;
	/// <summary>
	/// This is a plain Unity Camera field that shares its name with the NGUI UICamera type.
	/// </summary>
	public UnityEngine.Camera UICamera;
	public UISprite swipeToSpin;
	public UISprite grandBottomBg;
	public UISprite megaBottomBg;
	public UISprite tokenIcon;
	public UISprite getMoreInforBg;
	public UnityEngine.GameObject oceanTableBgElements;

	public UnityEngine.GameObject prizeBoXPrefab;

	// Need More Dimond
	public UnityEngine.GameObject dimondDialog;
	public UILabel dlgDiamondCountLabel;

    public eStarsTrailWheel starAnimator;
	public GameObject newsFeed;
	public GameObject newsFeedVideo;
	public BoxCollider tvButtonCollider;


}

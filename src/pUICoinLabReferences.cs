/*
 * Holds the coin lab screen: three tabs, for coins, karma and special, each with a slot set, tab
 * object and background, plus scroll panels and cameras, a dollars label, an info dialog, and the
 * parts of the need-dollars and need-recipe dialogs.
 */
using UnityEngine;
using System.Collections.Generic;

public class pUICoinLabReferences : MonoBehaviour {
	
	
	/// <summary>
	/// Objects to switch off by default; the switching is done by other components.
	/// </summary>
	public List<UnityEngine.GameObject> defaultDeactivationList;
	
	public List<UnityEngine.GameObject> coin_slot_set;
	public List<UnityEngine.GameObject> karma_slot_set;
	public List<UnityEngine.GameObject> special_slot_set;
	
	public UnityEngine.GameObject tab_coins;
	public UnityEngine.GameObject tab_karma;
	public UnityEngine.GameObject tab_special;
	
	public UnityEngine.GameObject bg_coins;
	public UnityEngine.GameObject bg_karma;
	public UnityEngine.GameObject bg_special;
	public UISprite back_button_bg;
	public UISprite bgGlowLeft ;
	public UISprite bgChessTexture;
	
	public UnityEngine.GameObject scroll_view_panel;
	
	public UIDraggableCamera draggable_camera;
	
	public UILabel dollars;

	public UIPanel main_panel;
	public UIPanel scroll_panel;
	
	/// <summary>
	/// Each need-dialog is split into regular parts and parts that are tweened.
	/// </summary>
	public UnityEngine.GameObject[] dlgNeedDollarsRegular;
	public UnityEngine.GameObject[] dlgNeedDollarsTweenables;
	public UnityEngine.GameObject[] dlgNeedRecipeRegular;
	public UnityEngine.GameObject[] dlgNeedRecipeTweenables;

	public UICamera camBackground;
	public UICamera camScroller;
	public UnityEngine.GameObject shinePrefab;
	public BoxCollider scrollDetector;

	public GameObject infoText;
	public GameObject infoDlgBg;
	public UnityEngine.GameObject infoDialog;

	public UnityEngine.GameObject backBtn;


}

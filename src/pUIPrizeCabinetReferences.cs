/*
 * Holds, as public fields, the prize cabinet's links: slot and scroll-bulb arrays, scroll buttons,
 * name, description, sell-price and currency labels, floating currency objects and the sell
 * dialog's parts; it runs no code.
 */
using UnityEngine;

/// <summary>
/// The prize cabinet's UI links.
/// </summary>
public class pUIPrizeCabinetReferences : MonoBehaviour {
	public GameObject[] slots;
	public GameObject[] scrollbulbs;

	public GameObject leftScrollBtn;
	public GameObject rightScrollBtn;
	public GameObject scrollBtnLeft;
	public GameObject scrollBtnRight;
	public GameObject scrollParent;

	public UILabel prizeName;
	public UILabel prizeDescription;
	public UILabel sellForBucks;
	public UILabel sellForCoins;
	public UILabel coinsLabel;
	public UILabel bucksLabel;

	public GameObject floatingBucks;
	public GameObject floatingCoins;

	public GameObject dialogBlocker;
	public GameObject sellDialog;
	public UISprite glowTint;
	public UISprite dlgPrizeImg;
}

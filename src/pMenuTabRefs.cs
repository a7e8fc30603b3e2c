using UnityEngine;

/// <summary>
/// Tags a menu tab with its TabType and holds that tab's quest, prize, sale and star widgets.
/// </summary>
public class pMenuTabRefs : MonoBehaviour {

	public enum TabType 
	{
		tables,
		quests,
		prizes,
		lab,
		shop
	}

	public TabType type;
	
	public UILabel questStats;
	public UILabel questName;
	public UILabel questReadyToUnlockCells;
	public UILabel questVisitBaseCamp;
	
	// prize refernces
	public UISprite[] images = new UISprite[3];
	public UILabel[] prizeCounts = new UILabel[3];

	public GameObject sale;
	public GameObject bigSale;

	/// <summary>
	/// Three rows of three star objects each, sized by their initialisers.
	/// </summary>
	public GameObject[] levelStars1 = new GameObject[3];
	public GameObject[] levelStars2 = new GameObject[3];
	public GameObject[] levelStars3 = new GameObject[3];

}

/*
 * Gathers the labels, sprites and GameObjects of the tab menu, its bottom-bar notifications and
 * its banners. No logic lives here; menu code fills the labels and shows or hides the objects.
 */
using UnityEngine;

public class pMenuRefs : MonoBehaviour {
	
	// consolidate references for tabs in tab menu
	
	public UILabel level;
	/// <summary>
	/// levelFill is a filled sprite, so level progress is shown through its fill amount rather than
	/// as text.
	/// </summary>
	public UIFilledSprite levelFill;
	public UILabel coins;
	public UILabel bucks;
	public UILabel spinTokens;
	public UILabel diamonds;
	public UILabel goldbars;
	public UILabel potions;
	public UILabel maxRegen;
	public UILabel offlineRegen;
	public UILabel xpToNextLevel;
	
	public UILabel currentQuestName ;
	public UILabel currentQuestprogress ;
	public UILabel upgradeProgress;
	public UISlider upgradeProgressBar;
	public GameObject userProfile;

	//Bottom Bar notifications
	public GameObject shopBigSaleStrip;
	public GameObject shopSaleStrip;
	public GameObject spinStrip;
	public GameObject megaSpinStrip;
	public UILabel prizesCountLabel;
	/// <summary>
	/// Each bottom-bar notification is an object paired with a label for its count.
	/// </summary>
	public GameObject spinTokenNotification;
	public UILabel spinTokenLabel;
	public GameObject questCellsNotification;
	public UILabel questCellsLabel;
	public GameObject upgradeReadyNotification;
	public UILabel upgradeReadyLabel;

	public GameObject fbTexture;
	public GameObject fbImg;
	public UILabel fbName;
	public GameObject fbConnectbtn;
	public UILabel prizeCount;




	public GameObject bannersBgStrips;
	




	/// <summary>
	/// Banner groups follow: each is a banner object, sometimes with labels or an image to fill
	/// before it is shown.
	/// </summary>
	public GameObject saveGameFoundBanner;
	public UILabel saveGameLevelLbl;




	public GameObject videoTutorialBanner;
	public GameObject saleBanner;
	public GameObject bigSaleBanner;




	public GameObject unlockCellsReadyBanner;
	public UILabel cardNameLbl;
	public UILabel cellsDescLbl;





	public GameObject upgradesReadyBanner;
	public UISprite upgradesReadyImg;
	public UILabel upgradesReadyName;



	public GameObject rateUsBanner;
	public GameObject likeOnFbBanner;
	public GameObject linkWithFbBanner;

	/// <summary>
	/// Default banners for bucks, diamonds and coins.
	/// </summary>
	public GameObject defaultBannerBucks;
	public GameObject defaultBannerDiamonds;
	public GameObject defaultBannerCoins;


}

/*
 * Wraps an AdMob controller for rewarded video as a scene-found singleton. Start creates the
 * controller and requests a video if none is ready. ShowAds records the placement and reward type,
 * checks connectivity, and then either shows the video or tells cFreeShop that none is available.
 * When the SDK reports success, GiveRewardOnVideoSuccess raises OnVideoAdFinished with the stored
 * pair, which RewardController handles.
 */
using UnityEngine;
using System;
public class cAdsManager:MonoBehaviour
{
    AdMobController _adMobController;
    /// <summary>
    /// Set by ShowAds and read on success; a second ShowAds before the video completes replaces the
    /// first pair.
    /// </summary>
    AdPlacement _placement;
    RewardType _rewardType;
    private cAdsManager()
    {

    }

    public static Action<AdPlacement, RewardType> OnVideoAdFinished;

   
    #region Singleton
    static cAdsManager instance;

    void InitilizeSdks()
    {
        _adMobController = new AdMobController();
    }
    private void Start()
    {
        DontDestroyOnLoad(gameObject);
        InitilizeSdks();
        PreLoadAds();
    }
    public static cAdsManager Instance
    {
        get
        {
            if (instance == null)
            {
                // Found lazily in the scene and cached; stays null if no cAdsManager exists.
                instance = FindObjectOfType(typeof(cAdsManager)) as cAdsManager;

            }
            return instance;
        }
    }
    #endregion

    #region Adcallbacks from Sdk
    
    public void GiveRewardOnVideoSuccess()
    {
        OnVideoAdFinished(this._placement, this._rewardType);
    }

    void NoVideoAvailableToShow()
    {
        cFreeShop.NoVideoAvailable();
    }

    void NoInternetAccess()
    {
        cFreeShop.NoInternetAccess();
    }
    #endregion

    public void PreLoadAds()
    {
        // isVideoAdsAvailable returns false when offline, so a request is also made then.
        if (!isVideoAdsAvailable())
        {
            _adMobController.RequestRewardBasedVideo();
        }
    }

    bool CheckInternetAvailablity()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            NoInternetAccess();
            return false;
        }
        return true;
    }

    public void ShowAds(AdPlacement placement, RewardType rewardType)
    {
        // Stored before the connectivity check, so even a failed attempt replaces the previous
        // placement and reward type.
        this._placement = placement;
        this._rewardType = rewardType;

        if (!this.CheckInternetAvailablity())
            return;

        if (_adMobController.isVideoAdAvailable())
        {
            _adMobController.ShowVideoAds();
        }
        else
        {
            Debug.Log("Showing ad not available");
            NoVideoAvailableToShow();

        }

    }

    public bool isVideoAdsAvailable()
    {
        // When offline, returns false without asking the controller.
        if (Application.internetReachability == NetworkReachability.NotReachable)
            return false;

        return _adMobController.isVideoAdAvailable();
    }
}

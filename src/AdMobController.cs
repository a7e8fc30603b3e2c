using System;
using GoogleMobileAds.Api;

/// <summary>
/// The rewarded videos of the ads SDK: a finished video gives its reward through cAdsManager, and
/// the next video is requested once one closes.
/// </summary>
public class AdMobController
{
	private readonly RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;

	public AdMobController()
	{
		// The SDK's video is one for the whole app: handlers are static, so they are added once.
		rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
	}

	public void RequestRewardBasedVideo()
	{
		rewardBasedVideo.LoadAd(new AdRequest(), gConstants.kAdmobGameKey);
	}

	public bool isVideoAdAvailable()
	{
		return rewardBasedVideo.IsLoaded();
	}

	public void ShowVideoAds()
	{
		rewardBasedVideo.Show();
	}

	private static void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		cAdsManager.Instance.GiveRewardOnVideoSuccess();
	}

	private static void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		RewardBasedVideoAd.Instance.LoadAd(new AdRequest(), gConstants.kAdmobGameKey);
	}
}

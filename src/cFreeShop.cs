/// <summary>
/// The free shop, where videos give currency for free.
/// </summary>
public static class cFreeShop
{
	/// <summary>
	/// Shows the default banner when no video can be shown.
	/// </summary>
	public static void OnOpen()
	{
		bool isVideoAvailable = cAdsManager.Instance != null && cAdsManager.Instance.isVideoAdsAvailable();
		cShop.SetFreeShopDefaultBanner(!isVideoAvailable);
	}

	public static void NoVideoAvailable()
	{
		cHudDialogs.ShowDialog(mHudDialogs.DialogId.videoNotAvailable);
	}

	public static void NoInternetAccess()
	{
		cHudDialogs.ShowDialog(mHudDialogs.DialogId.internetRequired);
	}
}

// SceneLoading: the persistent components and, last, the game's start.
using UnityEngine;

public static class SceneLoading
{
	public static void Build()
	{
		Host.Child(null, "AdsManager", typeof(cAdsManager));
		Host.Child(null, "RewardController", typeof(RewardController));
		Host.Child(null, "SaleSettings", typeof(cSaleSettings));
		Host.Child(null, "CommonSettingsService", typeof(CommonSettingsService));
		// The lab notifications outlive later scene loads. Their icon arrays get 10, 10 and 4
		// children instead of the default single one.
		Object.DontDestroyOnLoad(Host.Fill<pLabNotifications>(null, "LabNotifications",
			new System.Collections.Generic.Dictionary<string, int> { { "iconCoins", 10 }, { "iconKarma", 10 }, { "iconSpeical", 4 } }));
		// The start object is added last, so every object above already exists when it is created.
		Host.Child(null, "Start", typeof(eLoadingSceneLoad));
	}
}

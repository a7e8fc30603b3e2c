/// <summary>
/// Game-wide enumerations: seasonal events, scenes, currencies, reward kinds, ad placements, shop
/// tabs, build environments and gold-bar purchase sizes. Most number from zero by default.
/// </summary>
public enum EventTypes
{
    None,
    Christmas,
    Valentine,
    SaintPetersDay,
    Easter,
    LabourDay,
    July4th,
    SummerCamp,
    
}



public enum UpdationType
{
	/// <summary>
	/// Starts at 1, so tRemove is 2.
	/// </summary>
	tAdd=1,
	tRemove
}

public enum UpgradeType
{
	Chip,
	Karma,
	Special
}

public enum TutorialSteps
{
    tStepTapHere=1,
    tStepUpcomingPrizeChange
}

public enum Scenes
{
    SceneLoading,
    SceneMain,
    SceneJungle,
    SceneCoinLab,
    ScenePrizes,
    SceneQuest,
    SceneShop,
    SceneWheel,
    SceneOptions,
    ScenePlayerEditor,
    SceneSpawner,
    SceneSlot
}
public enum SlotState
{
    none,
    researching,
    maxed
}

public enum SoftCurrencyType
{
    Bucks,
    GoldBars,
    InstantKarma,
    SpinTokens,
}

public enum ShopCameraSnapTabs
{
    /// <summary>
    /// With none at -1, snapCoins takes 0 and the tabs after it follow.
    /// </summary>
    none = -1,
    snapCoins,
    snapBucks,
    snapSpin,
    snapPotion,
    snapGoldBar
}
public enum AdPlacement
{
    Store,
    GetMore,
    HUD,
    SpinUI,
    SlotUI,
    GetMoreHUD,
    Fairy
}
public enum RewardType
{
	Coins,
	Bucks,
	SpinTokens,
	GoldBars,
	Potions
}

public enum BuildEnvironment
{
    Live = 1,
    Staging = 2
}

public enum IAPGoldbars
{
    /// <summary>
    /// Each value equals the gold-bar amount in its name.
    /// </summary>
    IAPGoldbars_v200 = 200,
    IAPGoldbars_v500 = 500,
    IAPGoldbars_v1200 = 1200
}

public struct mHudDialogs
{
    /// <summary>
    /// Explicit numbers fix each id, so inserting a member does not shift the others.
    /// </summary>
    public enum DialogId
    {
        none = 0,
        levelUp = 1,
        needCoins = 2,
        zombie = 3,
        welcomeBack = 4,
        updateAvailable = 5,
        needKarmaPotion = 6,
        hallOfFame = 7,
        leaderBoardNotAvailable = 8,
        internetRequired = 9,
        internetError = 10,
        hallofFameLogin = 11,
        exitGame = 12,
		videoNotAvailable = 13,
		rewardNotAvailable = 14,
		freeSpinToken = 15,
        Menu = 16,
        saveState = 17,
        fbRetrieve = 18,
        fbLoggedout = 19,
        fbLoading = 20,
        fbError = 21,
        karmaPowerLocked = 22,
        eventRewardsCollect = 23,
		changeUpcomingPrize = 24,
        bumperOfferDialog = 25,
		intantKarmaDialog = 26,
		offerDialog = 27,
        EventOfferDialog =28,
        eventGrantAWishRewardsCollect = 29,
        eventBreakEggsRewardsCollect = 30,
        eventHiddenBoxAndPrizesCollect = 31,
        starterPackSaleDialog = 32,
    }

    /// <summary>
    /// The default is none, because none is 0.
    /// </summary>
    public DialogId id;

    // Container for the data needed for the welcome back dialog
    public mWelcomeBackDialogInfo welcomeDialogInfo;

    // Container for error messages needed for internet error dialog
    public string errorMessage;

    //Container for the level need for the level up dialog
    public int level;
}

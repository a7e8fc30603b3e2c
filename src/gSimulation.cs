/// <summary>
/// The running game's shared state: the store platform and where the screens send the player.
/// </summary>
public static class gSimulation
{
	public enum Platform
	{
		Google,
		Amazon,
		Apple,
		WP8
	}

	public static Platform platform = Platform.Google;
	public static string googleKey = string.Empty;

	public static bool isMenuOpened = false;
	public static bool isMenuRedirected = false;
	public static bool isRedirectedToQuest = false;

	public static int currentQuestIsland = 0;
	public static int currentTier = 0;
	public static int previousTier = 0;

	public static mBundleItems[] bundleItemsInBuyQueue = null;
}

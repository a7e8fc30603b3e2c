using Debug = DebugUtility.Debug;

/// <summary>
/// The loading view shown while a screen's scene loads; the screen hides it once it is open.
/// </summary>
public static class cLoadingView
{
	public static bool isVisible = false;

	public static void Show()
	{
		isVisible = true;
		Debug.Log("Loading view shown");
	}

	public static void Hide()
	{
		isVisible = false;
		Debug.Log("Loading view hidden");
	}
}

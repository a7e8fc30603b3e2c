/// <summary>
/// The coin lab, where upgrades are researched.
/// </summary>
public static class cCoinLab
{
	public static UpgradeType tabToOpen = UpgradeType.Chip;
	public static int idToOpen = 0;

	/// <summary>
	/// The tab and upgrade the lab shows when it next opens.
	/// </summary>
	public static void SetTabToOpen(UpgradeType tab, int id)
	{
		tabToOpen = tab;
		idToOpen = id;
	}
}

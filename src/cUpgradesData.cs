/// <summary>
/// The levels of the chip, karma and special upgrades, kept in prefs. Ids run from 1 to
/// gConstants kSizeCoinUpgrades, kSizeKarmaUpgrades and kSizeSpecialUpgrades.
/// </summary>
public static class cUpgradesData
{
	private const string kPrefsKey = "UpgradeLevels";

	public static int GetUpgradeLevel(UpgradeType type, int id)
	{
		return IsValidId(type, id) ? Levels()[(int)type][id - 1] : 0;
	}

	/// <summary>
	/// One level up, at most UPGRADE_MAX_LEVEL; a bad id is reported to the server.
	/// </summary>
	public static void IncrementUpgradeLevel(UpgradeType type, int id)
	{
		if (!IsValidId(type, id))
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorUpgradesInvalidId, type + " " + id);
			return;
		}

		int[][] levels = Levels();
		if (levels[(int)type][id - 1] < gConstants.UPGRADE_MAX_LEVEL)
			levels[(int)type][id - 1]++;
		cMasterPrefs.Instance.SetJson(levels, kPrefsKey);
	}

	private static bool IsValidId(UpgradeType type, int id)
	{
		return id >= 1 && id <= Size(type);
	}

	private static int Size(UpgradeType type)
	{
		return type == UpgradeType.Chip ? gConstants.kSizeCoinUpgrades
			: type == UpgradeType.Karma ? gConstants.kSizeKarmaUpgrades : gConstants.kSizeSpecialUpgrades;
	}

	private static int[][] Levels()
	{
		return cMasterPrefs.Instance.GetJson<int[][]>(kPrefsKey) ?? new int[][]
		{
			new int[Size(UpgradeType.Chip)], new int[Size(UpgradeType.Karma)], new int[Size(UpgradeType.Special)]
		};
	}
}

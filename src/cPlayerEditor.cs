using System.Text;
using Debug = DebugUtility.Debug;

/// <summary>
/// The player editor's readout of what its buttons change: XP, spin tokens, potions, the
/// upgrade levels and the current table's prize counts.
/// </summary>
public static class cPlayerEditor
{
	public static string readout = string.Empty;

	public static void Refresh()
	{
		cMasterPrefs prefs = cMasterPrefs.Instance;
		StringBuilder text = new StringBuilder();
		text.Append("XP " + prefs.XP + ", spins " + prefs.SpinTokens + ", potions " + prefs.InstantKarmaCount);
		text.Append(", chip 2 level " + cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, 2));
		text.Append(", chip 8 level " + cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, 8));
		text.Append(", karma 4 level " + cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, 4));
		text.Append(", special 1 level " + cUpgradesData.GetUpgradeLevel(UpgradeType.Special, 1));
		text.Append(", prizes on table " + prefs.TableId + ":");
		for (int prizeId = 1; prizeId <= 10; prizeId++)
		{
			mPrizeSet set = cPrizeData.GetPrizeForTable(prefs.TableId, prizeId);
			text.Append(" " + prizeId + "=" + set.yellowCount + "/" + set.blueCount + "/" + set.redCount);
		}
		readout = text.ToString();
		Debug.Log("Player editor: " + readout);
	}
}

/// <summary>
/// The karma type chosen for each table, kept in prefs.
/// </summary>
public static class cTableCurrentKarmas
{
	private const string kPrefsKey = "TableKarmaTypes";

	public static void SetKarmaTypeForCurrentTable(int karmaType)
	{
		int[] types = KarmaTypes();
		types[cMasterPrefs.Instance.TableId] = karmaType;
		cMasterPrefs.Instance.SetJson(types, kPrefsKey);
	}

	public static int GetKarmaTypeForCurrentTable()
	{
		return KarmaTypes()[cMasterPrefs.Instance.TableId];
	}

	private static int[] KarmaTypes()
	{
		return cMasterPrefs.Instance.GetJson<int[]>(kPrefsKey) ?? new int[gConstants.numberOfTables];
	}
}

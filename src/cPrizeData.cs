using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The prizes the player holds, per table (gConstants.TableIdOcean, TableIdJungle), prize id
/// 1..10 and colour 0..2, kept in gPlayer.storedPrizes and saved with PlayerPrefs. A bad table,
/// id or colour, or consuming more than is held, changes nothing and is reported to the server.
/// </summary>
public static class cPrizeData
{
	private const string kPrefsKey = "StoredPrizes";
	private const int kPrizeCount = 10;
	private const int kColorCount = 3;

	public static void AddPrize(int tableId, int prizeId, int colorId)
	{
		if (!IsValid(tableId, prizeId, colorId))
			return;

		Stored(tableId, prizeId)[colorId].totalCount++;
		Save();
	}

	public static void ConsumePrizeWithAmount(int tableId, int prizeId, int colorId, int amount)
	{
		if (!IsValid(tableId, prizeId, colorId))
			return;

		if (amount < 0 || GetCount(tableId, prizeId, colorId) < amount)
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorPrizeNegativeComsume, "table " + tableId + " prize " + prizeId + " color " + colorId + " amount " + amount);
			return;
		}

		Stored(tableId, prizeId)[colorId].consumedCount += amount;
		Save();
	}

	public static mPrizeSet GetPrizeForTable(int tableId, int prizeId)
	{
		mPrizeSet set = new mPrizeSet();
		if (IsValid(tableId, prizeId, gConstants.PRIZE_COLOR_YELLOW))
		{
			set.yellowCount = GetCount(tableId, prizeId, gConstants.PRIZE_COLOR_YELLOW);
			set.blueCount = GetCount(tableId, prizeId, gConstants.PRIZE_COLOR_BLUE);
			set.redCount = GetCount(tableId, prizeId, gConstants.PRIZE_COLOR_RED);
		}
		return set;
	}

	/// <summary>
	/// A prize is important when the player holds just one of it in that colour.
	/// </summary>
	public static bool IsImportantPrize(int tableId, int prizeId, int colorId)
	{
		return IsValid(tableId, prizeId, colorId) && GetCount(tableId, prizeId, colorId) == 1;
	}

	private static int GetCount(int tableId, int prizeId, int colorId)
	{
		mPrizeStored stored = Stored(tableId, prizeId)[colorId];
		return stored.totalCount - stored.consumedCount;
	}

	private static bool IsValid(int tableId, int prizeId, int colorId)
	{
		if (tableId < 0 || tableId >= gConstants.numberOfTables)
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorPrizeInvalidTableId, "table " + tableId);
			return false;
		}
		if (prizeId < 1 || prizeId > kPrizeCount || colorId < 0 || colorId >= kColorCount)
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorPrizeInvalidIdOrNull, "prize " + prizeId + " color " + colorId);
			return false;
		}
		return true;
	}

	private static mPrizeStored[] Stored(int tableId, int prizeId)
	{
		if (gPlayer.storedPrizes.tables == null)
			Load();
		return gPlayer.storedPrizes.tables[tableId][prizeId - 1];
	}

	/// <summary>
	/// Reads the saved counts; with none saved, every count starts at zero.
	/// </summary>
	public static void Load()
	{
		string json = PlayerPrefs.GetString(kPrefsKey, string.Empty);
		gPlayer.storedPrizes = json == string.Empty ? new mStoredPrizes() : JsonConvert.DeserializeObject<mStoredPrizes>(json);
		if (gPlayer.storedPrizes.tables != null)
			return;

		gPlayer.storedPrizes.tables = new mPrizeStored[gConstants.numberOfTables][][];
		for (int table = 0; table < gConstants.numberOfTables; table++)
		{
			gPlayer.storedPrizes.tables[table] = new mPrizeStored[kPrizeCount][];
			for (int prize = 0; prize < kPrizeCount; prize++)
				gPlayer.storedPrizes.tables[table][prize] = new mPrizeStored[kColorCount];
		}
	}

	private static void Save()
	{
		PlayerPrefs.SetString(kPrefsKey, JsonConvert.SerializeObject(gPlayer.storedPrizes));
	}
}

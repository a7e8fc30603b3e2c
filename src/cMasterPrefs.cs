/*
 * Keeps the player's values in Unity PlayerPrefs behind one shared instance. Each property calls
 * GetInt, SetInt, GetJson or SetJson without a key, so CallerMemberName supplies the property's
 * own name as the key. The setters only change PlayerPrefs, and WriteToDisk asks Unity to persist
 * them.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The player's saved values, each under its own PlayerPrefs key named after the property.
/// WriteToDisk saves them all.
/// </summary>
public class cMasterPrefs
{
	/// <summary>
	/// The constructor is private, so every caller reads and writes through this single instance.
	/// </summary>
	public static readonly cMasterPrefs Instance = new cMasterPrefs();

	private cMasterPrefs()
	{
	}

	/// <summary>
	/// Coins calls GetInt() with no argument, so its key is "Coins" and an unsaved value reads 0.
	/// Renaming any of these properties changes its key, and values saved under the old name stop
	/// being read.
	/// </summary>
	public int Coins { get { return GetInt(); } set { SetInt(value); } }
	public int Dollars { get { return GetInt(); } set { SetInt(value); } }
	public int SpinTokens { get { return GetInt(); } set { SetInt(value); } }
	public int InstantKarmaCount { get { return GetInt(); } set { SetInt(value); } }
	public int GoldBars { get { return GetInt(); } set { SetInt(value); } }
	public int XP { get { return GetInt(); } set { SetInt(value); } }
	public int TableId { get { return GetInt(); } set { SetInt(value); } }
	public int PrizeDropperCoins { get { return GetInt(); } set { SetInt(value); } }
	public int SaleServerCheck { get { return GetInt(); } set { SetInt(value); } }
	/// <summary>
	/// Stored as 1 or 0, so any other saved int reads as false.
	/// </summary>
	public bool PaidUserEventSent { get { return GetInt() == 1; } set { SetInt(value ? 1 : 0); } }
	public bool ShouldShowEventRewardBtn { get { return GetInt() == 1; } set { SetInt(value ? 1 : 0); } }
	/// <summary>
	/// Uses an explicit key instead of the member name, and reads as an empty string when unsaved.
	/// </summary>
	public string FallBackUrl { get { return PlayerPrefs.GetString("FallBackUrl", string.Empty); } set { PlayerPrefs.SetString("FallBackUrl", value); } }
	public long VideoForPotionTimeStamp { get { return GetJson<long>(); } set { SetJson(value); } }

	public int IapCoinsCount { get { return GetInt(); } set { SetInt(value); } }
	public int IapCoinsPrice { get { return GetInt(); } set { SetInt(value); } }
	public int IapBucksCount { get { return GetInt(); } set { SetInt(value); } }
	public int IapBucksPrice { get { return GetInt(); } set { SetInt(value); } }
	public int IapTokenCount { get { return GetInt(); } set { SetInt(value); } }
	public int IapTokenPrice { get { return GetInt(); } set { SetInt(value); } }
	public int IapPotionsCount { get { return GetInt(); } set { SetInt(value); } }
	public int IapPotionsPrice { get { return GetInt(); } set { SetInt(value); } }
	public int IapGoldbarsCount { get { return GetInt(); } set { SetInt(value); } }
	public int IapGoldbarsPrice { get { return GetInt(); } set { SetInt(value); } }

	public void WriteToDisk()
	{
		PlayerPrefs.Save();
	}

	/// <summary>
	/// A value of any type, kept as JSON text under its key; the type's default when unsaved.
	/// </summary>
	public T GetJson<T>([CallerMemberName] string key = null)
	{
		string json = PlayerPrefs.GetString(key, string.Empty);
		// An empty string means nothing was saved, so the caller gets default(T). That is 0 for
		// VideoForPotionTimeStamp and null for the arrays and dictionaries other classes read,
		// which they replace with fresh ones through ??.
		return json == string.Empty ? default(T) : JsonConvert.DeserializeObject<T>(json);
	}

	public void SetJson<T>(T value, [CallerMemberName] string key = null)
	{
		PlayerPrefs.SetString(key, JsonConvert.SerializeObject(value));
	}

	private int GetInt([CallerMemberName] string key = null)
	{
		return PlayerPrefs.GetInt(key, 0);
	}

	private void SetInt(int value, [CallerMemberName] string key = null)
	{
		PlayerPrefs.SetInt(key, value);
	}
}

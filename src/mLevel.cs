/// <summary>
/// Per-level experience, special spawn probability, coin regeneration and prize drop rate.
/// </summary>
public struct mLevel
{
    public int exp;
    public float specialSpawnProbability;
    public int coinRegenOffline;
    public int coinRegenLimit;
    public int PrizeDropRate;
}

/// <summary>
/// Default coins and dollars, karma bounds, and coin and special conversion to XP.
/// </summary>
public struct mGeneralSettings
{
    public int defaultCoins;
    public int defaultDollars;
    public int maxKarma;
    public int midKarma;
    public int minKarma;
    public int coinsToXP;
    public int specialToXP;
}

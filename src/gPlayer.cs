/// <summary>
/// Global static holders for player data, its extensions and stored prizes.
/// </summary>
public static class gPlayer
{
    public static mPlayer data;
    public static mPlayerExt dataExt;
    public static mPlayerExt2 dataExt2;
    public static mStoredPrizes storedPrizes;
}

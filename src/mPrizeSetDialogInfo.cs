/// <summary>
/// Prize id, set count, and the XP, coins and dollars for a prize set.
/// </summary>
public struct mPrizeSetDialogInfo
{
    public int prizeId;
	public int setCount;
    public int xp;
    public int coins;
    public int dollars;
}

/// <summary>
/// How many of one prize the player holds in each colour.
/// </summary>
public struct mPrizeSet
{
	public int yellowCount;
	public int blueCount;
	public int redCount;
}

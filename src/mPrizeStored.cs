/// <summary>
/// A stored prize's total count and consumed count.
/// </summary>
public struct mPrizeStored
{
	public int totalCount;
	public int consumedCount;
}

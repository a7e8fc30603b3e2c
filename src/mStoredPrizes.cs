/// <summary>
/// Every prize count, indexed [table][prize id - 1][colour].
/// </summary>
public struct mStoredPrizes
{
	public mPrizeStored[][][] tables;
}

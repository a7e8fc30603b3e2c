/// <summary>
/// What a prize sells for.
/// </summary>
public class mPrizeValues
{
	public int Coins;
	public int Bucks;
}

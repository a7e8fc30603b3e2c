/// <summary>
/// A pool prize, given by id and color, with its required count.
/// </summary>
public struct mPoolPrize
{
	public int id;
	public int color;
	public int requiredCount;
}

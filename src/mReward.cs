/// <summary>
/// A reward quantity with the probability attached to it.
/// </summary>
public struct mReward
{
	public int quantity;
	public float probability;
}

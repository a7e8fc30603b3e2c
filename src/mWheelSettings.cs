/// <summary>
/// Wheel settings holding only the spin token spawn probability.
/// </summary>
public struct mWheelSettings
{
	public float spinTokenSpawnProb;


}

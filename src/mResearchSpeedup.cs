/// <summary>
/// A research time with its dollars and instantCost values.
/// </summary>
public struct mResearchSpeedup {
	public int researchTime;
	public int dollars;
	public int instantCost;
}

/// <summary>
/// Three prize ids, each paired with its own count field.
/// </summary>
public struct mRecipe
{
	public int prize1;
	public int prize2;
	public int prize3;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
}

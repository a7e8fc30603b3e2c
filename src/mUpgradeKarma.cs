/// <summary>
/// A karma upgrade: three prize ids with char colors and counts, and three float values.
/// </summary>
public struct mUpgradeKarma
{
	public int prize1;
	public int prize2;
	public int prize3;
	public char prize1Color;
	public char prize2Color;
	public char prize3Color;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
	public float value1;
	public float value2;
	public float value3;
}

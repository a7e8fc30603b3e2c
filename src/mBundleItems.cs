/// <summary>
/// One item of a shop bundle: what it gives and how many.
/// </summary>
public class mBundleItems
{
	public enum ItemType
	{
		none,
		bucks,
		goldBars,
		potion,
		spinToken
	}

	public ItemType itemType = ItemType.none;
	public int value;
}

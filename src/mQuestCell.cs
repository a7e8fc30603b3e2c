/// <summary>
/// One quest cell: type, key, prize id and color, and quantity.
/// </summary>
public struct mQuestCell
{
	public int type;
	public int key;
	public int prizeId;
	public int prizeColor;
	public int quantity;
}

/// <summary>
/// A quest card's id and its array of cells.
/// </summary>
public struct mQuestCard
{
	public int id; //WindowId
	public mQuestCell[] cellsList;
}

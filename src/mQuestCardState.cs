/// <summary>
/// Copying the struct shares the cellsStateList array between copies.
/// </summary>
public struct mQuestCardState
{
	public bool cardLockState; //defines wether the card is open or not
	public bool cardRevealState; //defines wether the card has shown some activity for the first time
	public bool[] cellsStateList;
	public int Id;
}

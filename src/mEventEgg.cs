/// <summary>
/// One egg of the break-eggs event and the prize inside it.
/// </summary>
public class mEventEgg
{
	public bool isBroken;
	public int prizeId;
}

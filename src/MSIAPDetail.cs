/// <summary>
/// A store's record of a finished purchase.
/// </summary>
public class MSIAPDetail
{
	public string productID;
	public string receipt;
	public string signature;
	public string transID;
}

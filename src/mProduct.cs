/// <summary>
/// A product's type id, amount and bonus as a float.
/// </summary>
public struct mProduct
{
	public int productTypeId;
	public int amount;
	public float bonus;
}

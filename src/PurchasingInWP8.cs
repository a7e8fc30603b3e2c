/// <summary>
/// Purchases through the Windows Phone Store.
/// </summary>
public class PurchasingInWP8 : PurchasingInGooglePlay
{
	public PurchasingInWP8() : base(Store.WindowsPhone)
	{
	}
}

/*
 * Turns game actions into GameAnalytics events. Every method sends a design event whose id joins
 * its parts with colons, so PrizeSold(3) sends "PrizeCabinet:Sold:3". BankIAPSuccess also sends a
 * business event.
 */
using GameAnalyticsSDK;

/// <summary>
/// Sends the game's analytics events.
/// </summary>
public static class cAnalyticsInterface
{
	public static void BankOpen()
	{
		// The sender goes in through its ToString, so the id ends with whatever that value prints.
		GameAnalytics.NewDesignEvent("Bank:Open:" + cUI.sender);
	}

	public static void BankIAPTry(string productId)
	{
		GameAnalytics.NewDesignEvent("Bank:IAPTry:" + productId);
	}

	public static void BankIAPFailed(string productId)
	{
		GameAnalytics.NewDesignEvent("Bank:IAPFailed:" + productId);
	}

	public static void BankIAPCancel(string productId)
	{
		GameAnalytics.NewDesignEvent("Bank:IAPCancel:" + productId);
	}

	public static void UserPaid()
	{
		GameAnalytics.NewDesignEvent("User:Paid");
	}

	public static void BankIAPSuccess(string productId, float price, int purchaseValue, string receipt, string signature)
	{
		// The price is sent in cents and rounded before the cast. For example, 4.99f * 100 comes
		// out just under 499, so a bare cast would give 498, while rounding gives 499. The
		// currency is always USD, and the sender fills the last field.
		GameAnalytics.NewBusinessEvent("USD", (int)System.Math.Round(price * 100), "IAP", productId, cUI.sender.ToString());
		// The design event carries purchaseValue as its numeric value.
		GameAnalytics.NewDesignEvent("Bank:IAPSuccess:" + productId, purchaseValue);
	}

	public static void PrizeSold(int prizeId)
	{
		GameAnalytics.NewDesignEvent("PrizeCabinet:Sold:" + prizeId);
	}

	public static void MenuSelected(string menu)
	{
		GameAnalytics.NewDesignEvent("Menu:" + menu);
	}

	public static void QuestCellPurchaseTry(int cellId)
	{
		GameAnalytics.NewDesignEvent("Quest:CellPurchaseTry:" + cellId);
	}

	public static void AdImpression(AdPlacement placement, RewardType rewardType)
	{
		// Both enums join the id by their member names.
		GameAnalytics.NewDesignEvent("Ads:Rewarded:" + placement + ":" + rewardType);
	}
}

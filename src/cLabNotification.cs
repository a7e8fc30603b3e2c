using UnityEngine;

/// <summary>
/// The notifications that slide in over every screen, through pLabNotifications.
/// </summary>
public static class cLabNotification
{
	/// <summary>
	/// Slides in the offer notification with the reward type's icon and the amount.
	/// </summary>
	public static void showOfferNotification(int amount, RewardType rewardType)
	{
		pLabNotifications refs = Object.FindObjectOfType(typeof(pLabNotifications)) as pLabNotifications;
		if (refs == null)
			return;

		GameObject[] offers = { refs.coinsOffer, refs.bucksOffer, refs.tokensOffer, refs.goldbarsOffer, refs.potionsOffer };
		UILabel[] counts = { refs.coinsCount, refs.bucksCount, refs.tokenCount, refs.goldBarCount, refs.potionCount };
		for (int i = 0; i < offers.Length; i++)
			NGUITools.SetActive(offers[i], i == (int)rewardType);

		counts[(int)rewardType].text = amount.ToString();
		NGUITools.SetActive(refs.offer_slide, true);
		refs.tweenOfferNotification.Reset();
		refs.tweenOfferNotification.Play(true);
	}
}

using System;
using UnityEngine;

/// <summary>
/// The flying box the player taps for a gift of its reward type.
/// </summary>
public class cFlyingBox : MonoBehaviour
{
	public static Action<RewardType> OnFlyingBoxRewardReceived;

	public RewardType rewardType = RewardType.Coins;

	void OnClick()
	{
		NGUITools.SetActive(this.gameObject, false);
		if (OnFlyingBoxRewardReceived != null)
			OnFlyingBoxRewardReceived(rewardType);
	}
}

using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Writes reward amounts into a caller's dictionary by type, overwriting any existing entries.
/// Video rewards set all five types, for example 20 coins and 15 gold bars. Free gift rewards set
/// four types, leaving any Potions entry unchanged. All amounts are fixed field values.
/// </summary>
public class RewardSetter
{
	int videoCoinReward = 20;
	int videoGoldBarReward = 15;
	int videoPotionReward = 1;
	int videoSpinReward = 1;
	int videoBuckReward = 2;

	int giftCoinReward = 5;
	int giftGoldBarReward = 5;
	int giftSpinReward = 1;
	int giftBuckReward = 2;
	
	public void SetVideoRewards (IDictionary<RewardType, int> data)
	{
		data[RewardType.Coins] = this.videoCoinReward;
		data[RewardType.Bucks] = this.videoBuckReward;
		data[RewardType.SpinTokens] = this.videoSpinReward;
		data[RewardType.Potions] = this.videoPotionReward;
		data[RewardType.GoldBars] = this.videoGoldBarReward;
	}

	public void SetFreeRewards (IDictionary<RewardType, int> data)
	{
        data[RewardType.Coins] =  this.giftCoinReward;
        data [RewardType.Bucks] = this.giftBuckReward;
        data [RewardType.SpinTokens] = this.giftSpinReward;
        data [RewardType.GoldBars] = this.giftGoldBarReward;
	}
}

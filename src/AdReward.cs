/// <summary>
/// Holds a reward type and amount; both constructors are private, and GetReward returns this same
/// instance.
/// </summary>
public class AdReward
{
	private RewardType _rewardType;
	private int _amount;

	private AdReward()
	{
		this._rewardType = RewardType.Coins;
		this._amount = 0;
	}

	private AdReward(RewardType type, int amount)
	{
		this._rewardType = type;
		this._amount = amount;
	}

	public AdReward GetReward()
	{
		return this;
	}
}

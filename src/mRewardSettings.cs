/// <summary>
/// Reward ticket spawn count and probability, daily caps, starting and free daily tickets, and
/// reset minutes.
/// </summary>
public struct mRewardSettings
{
	public int ticketsToSpawn;
	public float ticketSpawnProbability;
	public int maxRewardsPerDay;
	public int maxKiipRewardsPerDay;
	public int startingRewardTickets;
	public int rewardResetMinutes;
	public int freeDailyRewardTickets;	
}

/*
 * Welcome back dialog values: earned, incentive and current coins, level, XP to next level,
 * regeneration limit and times, date, and spin tokens to award.
 */
using System;

public struct mWelcomeBackDialogInfo
{
    public int earnedCoins;
    public int level;
    public int incentiveCoins;
    public int currentCoins;
    public int xpToNextLevel;
    public int regenLimit;
   
    public int playRegenTime;
    public int offlineRegenTime;
    public DateTime date;
	public int spinTokensToAward;
}

/*
 * Runs a break-the-eggs mini game. InitEggs picks event-specific artwork for the event prize,
 * finds the scene's pEventRefs holder, shows every egg whole and gives each egg a different prize
 * id. GiveEggsReward breaks one egg, rolls a random amount for that prize and credits it through
 * cData, paying out only on the first two calls. The second payout also starts OpenRemaining,
 * which shortly afterwards reveals the untaken prizes greyed out. All of this works on static
 * state, so InitEggs must run before the other two methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class cBreakEggs
{
	/// <summary>
	/// Each value is the prize id and also the index of that prize's sprite in prizesSprites and
	/// prizesSpritesDisabled.
	/// </summary>
	private enum PrizeType
	{
		coins=0,
		Goldbars=1,
		Bucks=2,
		potions=3,
		SpinTokens=4,
		EventPrize = 5

	}
	/// <summary>
	/// Slot 5 is overwritten by InitEggs for the four known event types; for any other event it
	/// keeps whatever name it last held.
	/// </summary>
	public static string[] prizesSprites = new string[]{"coins","goldbars","bucks","potion","spintoken","prize"};
	public static string[] prizesSpritesDisabled = new string[]{"coins_deactive","goldbars_deactive","bucks_deactive","potion_deactive","spintoken_deactive","prize_deactive"};
	static mEventEgg[] Eggs;
	private static pEventRefs refs;
	/// <summary>
	/// Counts calls to GiveEggsReward since the last InitEggs, including calls after the payout
	/// limit is reached.
	/// </summary>
	private static int rewardCollectedCount = 0;
	
	public static void InitEggs ()
	{ 
		if(cEventsManager.GetCurrentEventType() == cEventsManager.EventType.Easter)
		{
			prizesSprites[5] = "easter_prize";
			prizesSpritesDisabled[5] = "easter_prize_deactive";
		}
		else if(cEventsManager.GetCurrentEventType() == cEventsManager.EventType.Halloween)
		{
			prizesSprites[5] = "halloween_prize";
			prizesSpritesDisabled[5] = "halloween_prize_deactive";
		}
		else if(cEventsManager.GetCurrentEventType() == cEventsManager.EventType.NewYear)
		{
			prizesSprites[5] = "new_year_prize";
			prizesSpritesDisabled[5] = "new_year_prize_deactive";
		}
		else if(cEventsManager.GetCurrentEventType() == cEventsManager.EventType.Independence)
		{
			prizesSprites[5] = "independence_prize";
			prizesSpritesDisabled[5] = "independence_prize_deactive";
		}
		rewardCollectedCount = 0;
		// Throws if no GameObject named BreakEggsEventRefs exists in the scene.
		refs = GameObject.Find("BreakEggsEventRefs").GetComponent<pEventRefs>();

		List<int> tmpEggPositions = new List<int>(refs.eggs.Length);
		List<int> tmpReward = new List<int>(refs.eggs.Length);
		Eggs = new mEventEgg[refs.eggs.Length];
		NGUITools.SetActive(refs.OkBtn,false);
		for (int i = 0; i < refs.eggs.Length; i++) {	//populationg data
			tmpEggPositions.Add(i);
			tmpReward.Add(i);
			Eggs[i] = new mEventEgg();
			NGUITools.SetActive(refs.eggs[i],true);
			NGUITools.SetActive(refs.brokenEggs[i],false);
		}
		// Draws prize ids without replacement from 0..n-1, where n is the egg count, so each egg
		// gets a unique prize. The prize id is used as an index into the six-entry sprite arrays,
		// so n must not be more than six.
		for (int i = 0; i < refs.eggs.Length; i++) {
			Eggs[i].isBroken = false;
			int index1 = Random.Range(0, tmpEggPositions.Count);
			int index2 = Random.Range(0, tmpReward.Count);
			Eggs[i].prizeId = tmpReward[index2];
			tmpEggPositions.RemoveAt(index1);
			tmpReward.RemoveAt(index2);
		}

	}
	public static void GiveEggsReward(int index)
	{
		rewardCollectedCount++;
		Debug.Log(index);
		// Only the first two eggs pay out; a third or later call changes nothing on screen.
		if(rewardCollectedCount <= 2)
		{
			refs.prizeSprites[index].spriteName = prizesSprites[Eggs[index].prizeId];
			refs.prizeSprites[index].MakePixelPerfect();
			Eggs[index].isBroken = true;
			// A uniform roll in 0..1 picks the amount band. For example, 0.65 falls in the 0.5 to
			// 0.8 band, giving 3 bucks or eventRewardCoins50 coins.
			float percentage = Random.Range(0,1f);
			int prizeAmount = 0;
			if(Eggs[index].prizeId == (int)PrizeType.coins)
			{
				if(percentage <= 0.5f)
				{
					prizeAmount = gConstants.eventRewardCoins25;								
				}
				else if(percentage > 0.5f && percentage <= 0.8f)
				{
					prizeAmount = gConstants.eventRewardCoins50;
				}
				else if(percentage > 0.8f)
				{
					prizeAmount = 100;
				}
				refs.prizeAmount[index].text = prizeAmount.ToString();
				cData.AddCoins(prizeAmount);
				cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
			}
			else if(Eggs[index].prizeId == (int)PrizeType.SpinTokens)
			{
				// Spin tokens have two bands: below 0.8 gives 1 token, and 0.8 or more gives 2.
				if(percentage < 0.8f)
				{
					prizeAmount = 1;								
				}
				else if(percentage >= 0.8f)
				{
					prizeAmount = 2;								
				}
				refs.prizeAmount[index].text = prizeAmount.ToString();
				cData.AddSpinTokens(prizeAmount);
			}
			else if(Eggs[index].prizeId == (int)PrizeType.Bucks)
			{
				if(percentage <= 0.5f)
				{
					prizeAmount = 1;								
				}
				else if(percentage > 0.5f && percentage <= 0.8f)
				{
					prizeAmount = 3;
				}
				else if(percentage > 0.8f)
				{
					prizeAmount = 5;
				}
				refs.prizeAmount[index].text = prizeAmount.ToString();
				cData.AddDollars(prizeAmount);
			}
			else if(Eggs[index].prizeId == (int)PrizeType.potions)
			{
				
				prizeAmount = 1;								
				refs.prizeAmount[index].text = prizeAmount.ToString();
				cData.AddPotions(prizeAmount);	
				cHud.UpdatePotionCount();
			}
			else if(Eggs[index].prizeId == (int)PrizeType.Goldbars)
			{
				if(percentage <= 0.5f)
				{
					prizeAmount = gConstants.eventRewardGoldBars10;								
				}
				else if(percentage > 0.5f && percentage <= 0.8f)
				{
					prizeAmount = gConstants.eventRewardGoldBars20;
				}
				else if(percentage > 0.8f)
				{
					prizeAmount = 30;
				}
				refs.prizeAmount[index].text = prizeAmount.ToString();			
				cData.AddGoldbars(prizeAmount);
			}
			else if(Eggs[index].prizeId == (int)PrizeType.EventPrize)
			{
				// The event prize has no count. Instead, it turns on the event reward button in
				// the HUD.
				refs.prizeAmount[index].text = string.Empty;	
				cMasterPrefs.Instance.ShouldShowEventRewardBtn = true;
				cHud.UpdateBottomRightBtns();
			}
			NGUITools.SetActive(refs.eggs[index],false);
			NGUITools.SetActive(refs.brokenEggs[index],true);
			refs.prizes[index].GetComponent<TweenPosition>().Reset();
			refs.prizes[index].GetComponent<TweenPosition>().Play(true);	
			// The second payout ends the game. It reveals the other eggs and shows the OK button.
			if(rewardCollectedCount == 2)
			{
				// The coroutine is started on refs because this static class cannot run coroutines
				// itself.
				refs.StartCoroutine(OpenRemaining());
				NGUITools.SetActive(refs.OkBtn,true);
			}
		}
	}
	/// <summary>
	/// After half a second, it shows every egg not broken by the player using its disabled sprite
	/// and no amount. It plays the same tween as a paid egg.
	/// </summary>
	public static IEnumerator OpenRemaining()
	{
		yield return new WaitForSeconds(0.5f);
		for (int i = 0; i < Eggs.Length; i++) {
			if(!Eggs[i].isBroken)
			{
				refs.prizeSprites[i].spriteName = prizesSpritesDisabled[Eggs[i].prizeId];
				refs.prizeSprites[i].MakePixelPerfect();
				refs.prizeAmount[i].text = string.Empty;
					
				NGUITools.SetActive(refs.eggs[i],false);
				NGUITools.SetActive(refs.brokenEggs[i],true);
				refs.prizes[i].GetComponent<TweenPosition>().Reset();
				refs.prizes[i].GetComponent<TweenPosition>().Play(true);	
			}	
		}
	}
}

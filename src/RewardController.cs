/*
 * Grants rewards when a flying box is collected or a rewarded video finishes. Each grant first
 * refills the reward table with amounts for that source, then credits the currency, refreshes any
 * open UI that shows the balance, and shows a notification. Video rewards also record a potion
 * time stamp when potions were earned and send an ad-impression analytics event. Handlers attach
 * to static events in OnEnable and detach in OnDisable. The table and setter are created in Start.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


public class RewardController: MonoBehaviour
{
	/// <summary>
	/// Amounts by reward type, refilled by RewardSetter before each grant; gift refills set no
	/// Potions amount, so that entry keeps any earlier video value.
	/// </summary>
	private Dictionary<RewardType,int> _rewardDict;

	private RewardSetter m_RewardSetter;


	public static Action OnRewrdReceived;

	#region Reward_callbacks
	// Use this for initialization
	void Start ()
	{
		// Kept across scene loads so the static event subscriptions stay active.
		DontDestroyOnLoad(gameObject);
		// Created in Start, which Unity calls after OnEnable has already subscribed the handlers.
		_rewardDict = new Dictionary<RewardType,int>();
		m_RewardSetter = new RewardSetter();
	}

	void OnEnable()
	{
		// These are static events, so removing the handlers in OnDisable stops calls reaching a
		// disabled or destroyed object.
		cFlyingBox.OnFlyingBoxRewardReceived+=OnFlyingBoxClicked;
		cAdsManager.OnVideoAdFinished+=AdFinished;
	}

	void OnDisable()
	{
		cFlyingBox.OnFlyingBoxRewardReceived-=OnFlyingBoxClicked;
		cAdsManager.OnVideoAdFinished-=AdFinished;
	}

	void OnFlyingBoxClicked(RewardType rewardType)
	{
		// Passes placement Fairy, so the GetMoreHUD dialog refreshes in GiveReward never run for
		// flying-box rewards.
		m_RewardSetter.SetFreeRewards(_rewardDict);
		GiveReward (AdPlacement.Fairy, rewardType);
		ShowReward (rewardType);
	}

	void AdFinished (AdPlacement placement, RewardType rewardType)
	{
		// The table must be filled first, because GiveReward and ShowReward both read it; for
		// example, a Coins video adds 20 coins.
		m_RewardSetter.SetVideoRewards (_rewardDict);
		SetTimeStampForPotion (rewardType);
		GiveReward (placement, rewardType);
		ShowReward (rewardType);
		SendAnalyticsEvent (placement, rewardType);
	}

	void GiveReward (AdPlacement placement, RewardType rewardType)
	{
		// Amounts come from the current table: a video GoldBars reward adds 15, and a flying-box
		// GoldBars reward adds 5.
		switch (rewardType) {
		case RewardType.Bucks:
			cData.AddBucks (_rewardDict [rewardType]);
			// The change-prize dialog is looked up by object name each time, and only on the main
			// menu with the GetMoreHUD placement.
			if (cUI.activeId == cUI.UI.mainMenu && placement == AdPlacement.GetMoreHUD) {
				cuUpcomingPrize ChangePrizeDlg = GameObject.Find ("change_prize_dlg_group").GetComponent<cuUpcomingPrize> ();
				ChangePrizeDlg.usersBucks.text = cMasterPrefs.Instance.Dollars.ToString ();
			}
			break;

		case RewardType.Coins:
			cData.AddCoins (_rewardDict [rewardType]);
			break;

		case RewardType.GoldBars:
			cData.AddGoldbars (_rewardDict [rewardType]);
			// On the slot machine screen its news feed is refreshed; otherwise the main-menu
			// dialog is updated as for bucks.
			if (cUI.activeId == cUI.UI.slotMachine) {
				cSlot.UpdateNewsFeed ();
			} else if (cUI.activeId == cUI.UI.mainMenu && placement == AdPlacement.GetMoreHUD) {
				cuUpcomingPrize ChangePrizeDlg = GameObject.Find ("change_prize_dlg_group").GetComponent<cuUpcomingPrize> ();
				ChangePrizeDlg.usersGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString ();
			}
			break;

		case RewardType.SpinTokens:
			cData.AddSpinTokens (_rewardDict [rewardType]);
			if (cUI.activeId == cUI.UI.grandWheel) {
				cWheel.UpdateNewsFeed ();
			}
			break;

		case RewardType.Potions:
			cData.AddPotions (_rewardDict [rewardType]);
			// Refreshes the instant karma dialog's currency only while that dialog is the one
			// open.
			if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.intantKarmaDialog) {
				cHudDialogs.UpdateInstantKarmaDialogCurrency ();
			}
			break;
		}
	}

	void ShowReward (RewardType rewardType)
	{
		// Shows the same amount GiveReward just granted, since both read the same table entry.
		cLabNotification.showOfferNotification (_rewardDict [rewardType], rewardType);
	}

	void SendAnalyticsEvent (AdPlacement placement, RewardType rewardType)
	{
		cAnalyticsInterface.AdImpression (placement, rewardType);
	}

	void SetTimeStampForPotion (RewardType rewardType)
	{
		if (rewardType == RewardType.Potions) {
			// Stores the Unix time at which a potion video finished; other reward types leave it
			// unchanged.
			cMasterPrefs.Instance.VideoForPotionTimeStamp = cUtils.ConvertFromTimeToUnix (DateTime.Now);
		}
	}
	#endregion

}

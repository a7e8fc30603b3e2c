/*
 * Holds the widgets for two sliding notifications: a lab notification with level and title labels,
 * started and completed backgrounds and icon arrays, and an offer notification with one count
 * label and one panel per currency.
 */
using UnityEngine;

public class pLabNotifications : MonoBehaviour {
	//Tween
	public TweenPosition tween;
	
	//Notification data
	public UILabel level;
	public UILabel title;
	
	//Notification sprites
	public GameObject bgStarted;
	public GameObject bgCompleted;
	
	//Notification Icons
	public GameObject[] iconCoins = new GameObject[10];
	/// <summary>
	/// Array lengths of 10, 10 and 4 come from these initialisers.
	/// </summary>
	public GameObject[] iconKarma = new GameObject[10];
	public GameObject[] iconSpeical = new GameObject[4];

	//Tween and labels
	public TweenPosition tweenOfferNotification;
	public UILabel bucksCount;
	public UILabel coinsCount;
	public UILabel tokenCount;
	public UILabel goldBarCount;
	public UILabel potionCount;

	//Notification sprites
	public GameObject offer_slide;
	public GameObject bucksOffer;
	public GameObject coinsOffer;
	public GameObject tokensOffer;
	public GameObject goldbarsOffer;
	public GameObject potionsOffer;
}

/*
 * Holds the bonus coin and party bucks labels for the quest card bottom bar.
 */
using UnityEngine;

public class pQuestCardBottomBarReferences : MonoBehaviour {
	public UILabel currentBonusCoins;
	public UILabel currentPartyBucks;
	
}

using UnityEngine;

/// <summary>
/// Holds audio assets assigned in the Inspector; it plays nothing itself, so every field stays null
/// until it is set on the scene object.
/// </summary>
public class pAudioReferences : MonoBehaviour {
	public AudioClip coinCollect;
	public AudioClip coinDropLong;
	public AudioClip coinDropShort;
	public AudioClip coinRegen;
	public AudioClip limiterBuzz;

	public AudioClip prizeCollectCheer;
	public AudioClip bonusSpawn;
	public AudioClip preDrop;
	public AudioClip specialAppear;
	public AudioClip prizeDrop;
	public AudioClip karmaUp;
	public AudioClip bonusCoins;
	public AudioClip xpCoin;
	public AudioClip karmaCoin;
	public AudioClip dollarCoin;
	public AudioClip blitzCoin;
	public AudioClip jokerCoin;
	public AudioClip portalCoin;
	public AudioClip cometCoin;
	public AudioClip cometHorn;
	public AudioClip megaDozer;
	public AudioClip quakeStart;
	public AudioClip slotTing;
	public AudioClip cannonShot;
	public AudioClip coinShield;
	public AudioClip applause;
	public AudioClip aww;
	public AudioClip fireWork;
	public AudioClip rewardUp;
	public AudioClip levelUp;
	public AudioClip tip;
	public AudioClip coinBuyComplete;
	public AudioClip tutorialProgress;
	public AudioClip karmaCollect;
	public AudioClip magnetBuzz ;
	public AudioClip spinTokenCollect;
	public AudioClip upgradeStarted;
	public AudioClip upgradeComplete;
    public AudioClip wheelMega;
    public AudioClip wheelGrand;
	public AudioClip needCoins;
	public AudioClip zombies;
	/// <summary>
	/// These are AudioSource components, not clips, so they carry their own volume, loop and
	/// playback state on whatever object they sit on.
	/// </summary>
	public AudioSource BGMusicOcean;
	public AudioSource BGMusicJungle;
	public AudioSource BGMusicQuest;

	/// <summary>
	/// An AudioSource rather than a clip, so the spinning sound can be started and stopped as a
	/// running source.
	/// </summary>
	public AudioSource PigmySpinningSound;
	public AudioClip cellReveal;
	public AudioClip islandOpen;
	public AudioClip questUnlock;
	public AudioClip tornado;
    

	//SFX
	//1. For InstantKarma Button
	//2. For Cannon Shooting
	//3. For Portal Sparks
	//4. For Mega Dozer
	//5. For Prize Ring about to Full
	//6. For Box Dropping
	//7. For Pigmy Firing Bullets
	//8. For Angry Monkey Drummers
	//9. For Jungle Door Open Sound
	//10. For Jungle Door Close Sound
	//11. For Fence Powerup
	//12. For Slot Win Highest priz
	//13. For Slot Win Low reward
	//14. For Pull Lever
	//15. For Slot Sop


	public AudioClip InstantKarmaOpen;
	/// <summary>
	/// The numbered SFX list above maps to these fields in order, with the open and close clips
	/// sharing item 1.
	/// </summary>
	public AudioClip InstantKarmaClose;
	public AudioClip CannonCoinShoot;
	public AudioClip portalSpark;
	public AudioClip hyperDozer;
	public AudioClip prizeBarFull;
	public AudioClip boxDrop;
	public AudioClip pigmyShot;
	public AudioClip monkeyDrum;
	public AudioClip jungleDoorOpen;
	public AudioClip jungleDoorClose;
	public AudioClip jungleFence;
	public AudioClip slotWinHigh;
	public AudioClip slotWinLow;

	/// <summary>
	/// Items 14 and 15 of the SFX list, lever pull and slot stop.
	/// </summary>
	public AudioClip  pullLever;
	public AudioClip stopSpinSlot;







	//audio
	public GameObject cupidSound;
	public GameObject ReelRolling;

	public AudioClip changerSingleTickStart;
	public AudioClip changerSingleTickEnd;
}

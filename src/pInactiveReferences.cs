/*
 * Gathers the Inspector-assigned scene objects, prefabs and materials for the coin board: particle
 * effects, coin types, prize lists, the parts of each ship power-up and the jungle props. The
 * class holds no logic; other components reach these references through it and decide which
 * objects are active.
 */
using UnityEngine;
using System.Collections.Generic;

public class pInactiveReferences : MonoBehaviour {
	public GameObject zombieHelper;

	public GameObject pfx_special_spawn;
	public GameObject  pfx_karma_glow;
	public GameObject pfx_karmaShine;
	public GameObject  pfx_portal;
	public GameObject  pfx_groundImpact;
	public GameObject pfx_prizeSpawn;
	public GameObject pfx_prizeCollect;
	/// <summary>
	/// Materials for coin renderers: a red one, a regular one and a separate regular one for
	/// jungle.
	/// </summary>
	public Material mat_red_coin;
	public Material mat_regular_coin;
	public Material mat_jungle_regular_coin;

	//Coin Types
	public GameObject coinSmall;
	/// <summary>
	/// With coinSmall above, one object per coin kind.
	/// </summary>
	public GameObject coinTypeBonus;
	public GameObject coinTypeXP;
	public GameObject coinTypeMagnet;
	public GameObject coinTypeKarma;
	public GameObject coinTypeBlitz;
	public GameObject coinTypeComet;
	public GameObject coinTypeSidePortal;
	public GameObject coinTypePrize;
	public GameObject coinTypePremium;
	public GameObject coinTypeJoker;
	public GameObject coinTypeBurnt;
	
	//Prize Types
	public List<GameObject> prizeOne;
	/// <summary>
	/// With prizeOne above, these are ten separate lists rather than one array, so a caller picks a
	/// prize tier by naming its field; each list can hold any number of objects.
	/// </summary>
	public List<GameObject> prizeTwo;
	public List<GameObject> prizeThree;
	public List<GameObject> prizeFour;
	public List<GameObject> prizeFive;
	public List<GameObject> prizeSix;
	public List<GameObject> prizeSeven;
	public List<GameObject> prizeEight;
	public List<GameObject> prizeNine;
	public List<GameObject> prizeTen;
	public GameObject PrizeBox;
	public GameObject collectZone;
	public GameObject deadZone;
	
	//CometFall
	public GameObject cometFall;
	
	//Regen Coins
	public GameObject coin25;
	public GameObject potion;
	
	//Quake Effect
	public GameObject quakePlate;
	/// <summary>
	/// The camera object is kept with the quake group, beside the quake plate and presence objects.
	/// </summary>
	public GameObject cam;
	public GameObject quakePresence;
	
	//Spin Tokens
	public GameObject spinToken;
	
	//Cannon Ship
	 public GameObject cannonRightMesh;
	 /// <summary>
	 /// Cannon parts are paired left and right: meshes, max points and sources per side, plus a
	 /// middle point and three flares per side.
	 /// </summary>
	 public GameObject cannonLeftMesh;
	public GameObject cannonLeftMax;
	 public GameObject cannonRightMax;
	 public GameObject cannonMid;
	 public GameObject cannonLeftSource;
	 public GameObject cannonRightSource;
	 public GameObject cannonMissile;
	 public GameObject cannonFlareL1;
	 public GameObject cannonFlareL2;
	 public GameObject cannonFlareL3;
	 public GameObject cannonFlareR1;
	 public GameObject cannonFlareR2;
	 public GameObject cannonFlareR3;
	 public GameObject cannonSmoke;
	public GameObject cannonCoinFireEffect;
	
	//Shield Ship
	
	public GameObject shieldLeft1;
	/// <summary>
	/// Three shield segments per side, then one wall per side.
	/// </summary>
	public GameObject shieldLeft2;
	public GameObject shieldLeft3;
	public GameObject shieldRight1;
	public GameObject shieldRight2;
	public GameObject shieldRight3;
	public GameObject shieldLeftWall;
	public GameObject shieldRightWall;
	
	//Mega Dozer Ship
	public GameObject dozerGlow;
	public GameObject dozerGlow1;
	public GameObject dozerGlow2;
	
	//Tornado
	public GameObject tornado;
	
	//Spirit
	public GameObject spirtLevel1;
	public GameObject spirtLevel2;
	public GameObject spirtLevel3;
	
	//Portal
	public GameObject portalCollectZone;
	public GameObject portalCoinFirWork;
	
	//jungle
	public GameObject  dozer;
	/// <summary>
	/// The umbrella uses the same layout as the cannon: left and right max points, a middle point,
	/// and left and right sources.
	/// </summary>
	public GameObject  umbrella;
	public GameObject umbrellaLeftMax;
	public GameObject umbrellaRightMax;
	public GameObject umbrellaMid;
	public GameObject umbrellaLeftSource;
	public GameObject umbrellaRightSource;
	public GameObject  pigmeFlare;
	public GameObject fence;
	public GameObject jungleDoorFlare1;
	public GameObject jungleDoorFlare2;
	public GameObject pigmyMeshLeft;
	public GameObject pigmyMeshRight;
}

/*
 * Holds the game's shared settings in one static class: server paths and request field names,
 * response status and error codes, store product IDs and prices, numeric IDs for coins, power-ups,
 * prizes, achievements and upgrades, object tag strings, prefab names and player-facing text. Most
 * members are const values, which the compiler copies into every place that reads them. A few are
 * static fields instead. Their initializers run once, in textual order, when the class is first
 * used, so the URLs built from BASE_URL take whatever BASE_URL holds at that moment.
 */
using UnityEngine;

/// <summary>
/// Static class, so it is never instantiated and every member is read as gConstants.Name; nothing
/// here holds per-player or per-session state except the few non-const static fields.
/// </summary>
public static class gConstants {
		public const string kAdjustIAPSuccessEvent = "";
		public const string securityKey = "YOUR_SECURITY_KEY";
		public const string UNITY_ANALYTICS_APPID = "YOUR_UNITY_ANALYTICS_APP_ID";
		public const string ADS_SETTING_URL = "https://s3.amazonaws.com/coinpartysettings/";
		/// <summary>
		/// Both server roots end with a slash, so relative paths appended to them, such as "us/" or
		/// "iap/ins_iap" below, must not begin with one or the joined URL gets a double slash.
		/// </summary>
		public const string LIVE_URL = "https://dozer.game-server.example/cp_v3/cp_gs/index.php/";
		public const string STAGING_URL = "http://203.0.113.10/cp_v3/cp_gs/index.php/";
		public const int IAP_SDK_VERSION = 2;
		public const string SEND_BAD_PREFS_URL = "http://msmq.error-queue.example:8888/CoinPartyJurassicClientErrors";
		public const string GCMAPPID = "YOUR_GCM_SENDER_ID";
	
		//Userstats IO Keys
		public const string GET_XP_URL = "get_xp/";
		/// <summary>
		/// These relative paths each end in "/" and are not joined to any base address inside this
		/// class; whoever uses them supplies the root.
		/// </summary>
		public const string GET_USER_STATE_URL = "get_u/";
		public const string SET_USER_STATE_URL = "ins_u/";

		//Play Nomics AppId and ApiKey
		public const long playNomicsAppid_google = 0L;
		public const long playNomicsAppid_amazon = 0L;
		public const long playNomicsAppid_ios = 0L;
		public const string playNomicsApiKey_google = "YOUR_PLAYNOMICS_API_KEY_GOOGLE";
		public const string playNomicsApiKey_amazon = "YOUR_PLAYNOMICS_API_KEY_AMAZON";
		public const string playNomicsApiKey_ios = "YOUR_PLAYNOMICS_API_KEY_IOS";

		/// <summary>
		/// Table IDs are zero-based and contiguous, 0 and 1, so an array sized numberOfTables (2)
		/// can be indexed directly by TableIdOcean or TableIdJungle; any ID of 2 or more falls
		/// outside it.
		/// </summary>
		public const int numberOfTables = 2;
		public const int TableIdOcean = 0;
		public const int TableIdJungle = 1;

		//Time interval for Recurring Deals (1 week=604800, 3 weeks = 1814400) in seconds.
		public const int starterPackTimer = 604800;
        
		//Server Error Codes: Status
		public const int USER_CREATION = 0;
		/// <summary>
		/// Two distinct values, 0 and 1, that tell a create request from an update request; any
		/// third operation would need a new value.
		/// </summary>
		public const int USER_UPDATION = 1;
		
		/// <summary>
		/// Status codes all start with "S" and error codes with "E", so the two families never
		/// share a value. Both are compared as whole strings.
		/// </summary>
		public const string STATUS_SUCCESS = "S1";
		public const string STATUS_FAILURE = "S2";
		public const string ST_S3_FAILURE = "S3";
		public const string ST_DB_FAILURE = "S4";
		public const string ST_PROCESSING_FAILURE = "S5";
		public const string ST_SECURITY_FAILURE = "S6";
	
		public const string RESPONSE_SUCCESS = "";
		//POST parameter/Input Data errors
		public const string DB_ERROR = "E1";
		/// <summary>
		/// Match these codes exactly, never by prefix: "E1" is a prefix of "E10", "E12" and "E13",
		/// so a StartsWith test for DB_ERROR would also accept USER_NOT_FOUND and both IAP errors.
		/// </summary>
		public const string DATA_ERROR = "E2";
		public const string INVALID_PARAM_ERROR = "E3";
		public const string SEC_ERROR = "E4";
		public const string PARAM_ERROR = "E5";
		//XML Formatting errors
		public const string INVALID_XML = "E6";
		public const string S3_ERROR = "E7";
		public const string ARRAY_TO_XML = "E8";
		//Others
		public const string BROWSER_FOUND = "E9";
		public const string USER_NOT_FOUND = "E10";

		//IAP Error Codes
		public const string RECIEPT_VERIFICATION_FAIL = "E12";
		public const string DUPLICATE_RECIPT = "E13";
		/// <summary>
		/// These two are full message sentences rather than short codes, so a comparison must match
		/// the whole text, including case, spaces and the trailing period.
		/// </summary>
		public const string FBID_MISS_MATCH = "local and server facebook Ids mismatch.";
		public const string SERVER_STATE_OUTDATED = "Server State Outdated.";
		
		//Dynamic strings as Error codes
		public const string RESPONSE_OK = "ok";
		public const string UNKNOWN_FB_VAL = "unknown";
		
		//Server KEYS
		public const string KEY_DEVICETOKEN = "device_token";
		/// <summary>
		/// Field names in request and response payloads; each value must match the server's
		/// spelling character for character, because a misspelled key is simply a different field.
		/// </summary>
		public const string KEY_OLDDEVICETOKEN = "old_device_token";
		public const string KEY_GAMEVERSION = "game_version";
		public const string KEY_ERROR = "error";
		public const string KEY_STATUS = "status";
		public const string KEY_DATA = "data";
		public const string KEY_U_XP = "u_xp";
		public const string KEY_U_LEVEL = "u_level";
		
		/// <summary>
		/// The key sent is the three-letter word "key", not anything spelled like the constant's
		/// name, so search by value when tracing it.
		/// </summary>
		public const string KEY_MD5 = "key";
		public const string KEY_USER_DATA = "user_data";
		public const string KEY_USER_GIFTS = "user_gifts";
		public const string KEY_USER_EXT2 = "user_ext2";
	
		/// <summary>
		/// KEY_DATA_TYPE is the field name; the next two constants are the two values it can carry
		/// in this class.
		/// </summary>
		public const string KEY_DATA_TYPE = "data_type";
		public const string KEY_DATA_TYPE_XML = "xml";
		public const string KEY_DATA_TYPE_JSON = "json";
	
		public const string KEY_XP = "xp";
		public const string KEY_LEVEL = "level";
		public const string KEY_EMAIL = "email";
		public const string KEY_USER_NAME = "username";
		public const string KEY_FB_USER_NAME ="fb_username";
		
		//IAP KEYS
		public const string KEY_APP_ID ="app_id";
		/// <summary>
		/// Several IAP field values differ from their constant names, for example KEY_TRANS_ID
		/// sends "tran_id" and KEY_USER_DATA_GIFTS sends "data_gifts".
		/// </summary>
		public const string KEY_USER_DATA_GIFTS ="data_gifts";
		public const string KEY_APP_VERSION ="app_version";
		public const string KEY_PID ="pid";
		public const string KEY_RECEIPT ="receipt";
		public const string KEY_SANDBOX = "sandbox";
		public const string KEY_PLATFORM="platform";
		public const string KEY_FB_ID = "fb_id";
		public const string KEY_TRANS_ID = "tran_id";
		public const string KEY_ENVIRONMENT_ID = "environment_id";
		public const string KEY_IAP_SDK_VERSION = "iap_sdk_version";

		public const string KEY_TYPE = "type";
		public const string KEY_OS = "os";
		public const string KEY_VERSION = "version";
		public const string KEY_DEVICE = "device";
		public const string KEY_ERROR_CODE = "error_code";

		/// <summary>
		/// Static rather than const, so it can be reassigned at runtime. The URLs below are
		/// concatenated only once, during type initialization, so a later assignment here does not
		/// change them.
		/// </summary>
		public static string BASE_URL =gConstants.LIVE_URL;
		/// <summary>
		/// Also a mutable static; unlike a const, its current value is read at run time each time
		/// it is used.
		/// </summary>
		public static int BUILD_ENVIRONMENT_ID = 2;

		/// <summary>
		/// Evaluated after BASE_URL because static initializers run in declaration order; moving
		/// these above BASE_URL would concatenate against null, which C# treats as an empty string,
		/// leaving relative paths.
		/// </summary>
		public static string SERVER_URL_USER = BASE_URL + "us/";
		public static string SERVER_URL_IAP = BASE_URL + "iap/ins_iap";
		public static string SERVER_URL_IAP_SUBMISSION = BASE_URL + "iap/credit_transaction"; 
		public static string SEND_DEVICE_TOKEN_URL = BASE_URL + "notificationsetting/save_device_token"; 

		/// <summary>
		/// Player-facing messages; the embedded \n breaks the text onto new lines, and a space
		/// after \n shows up as a leading space on the next line.
		/// </summary>
		public const string STR_ERROR_FACEBOOOK_CONNECT = "Unable to connect\n facebook!\n";
		public const string STR_ERROR_SERVER_RESPONSE = "Unable to connect VelvomexStudios!";
		public const string STR_ERROR_INTERNAL_SERVER = "Internal server error occurred while connecting with VelvomexStudios!";
		public const string STR_ERROR_CREATE_USER = "Internal server error occurred while saving your state. Try again later.";
		public const string STR_ERROR_SERVER_CREATE_OR_UPDATE = "Internal server error occurred while saving your state.";
		public const string STR_ERROR_SERVER_GET_RESPONSE = "Internal server error occurred while getting your state. Try again later.";
		public const string STR_ERROR_ALREADY_CONNECTED = "This game is already registered with another facebook account.";

		/// <summary>
		/// Each of these holds the same text as SERVER_URL_IAP and SERVER_URL_IAP_SUBMISSION above
		/// but is computed separately, so editing one path leaves its twin unchanged.
		/// </summary>
		public static string IAP_VERIFICATION_URL = BASE_URL + "iap/ins_iap";
		public static string IAP_SUBMISSION_URL = BASE_URL + "iap/credit_transaction";
	
		//User
		public const int kSizeMaxLevel = 999;
		/// <summary>
		/// Slot counts per upgrade family: coin and karma have ten each, special has four, matching
		/// the four kUpgradeSpecial IDs 1 through 4 below.
		/// </summary>
		public const int kSizeCoinUpgrades = 10;
		public const int kSizeKarmaUpgrades = 10;
		public const int kSizeSpecialUpgrades = 4;
	
		//Coin Values for various products
		public const int kBundleCoins = 150;
		public const int kBundleBucks = 15;
		public const int kBundleGoldBars = 30;
		public const int kBundlePotions= 5;
		public const int kBundleTokens = 8;
	
		/// <summary>
		/// kCoinTypeBasic and kChipTypeBonus both equal 1, so a single int field that mixes coin
		/// types and chip types cannot tell these two apart.
		/// </summary>
		public const int kCoinTypeBasic = 1;		 
		public const int kChipTypeBonus = 1;		
		public const int kChipTypeXP = 2;			
		public const int kChipTypeMagnet = 3;		
		public const int kChipTypeKarma = 4;		
		public const int kChipTypeBlitz = 5;		
		public const int kChipTypeComet = 6;		
		public const int kChipTypeSidePortal = 7;	
		public const int kChipTypePrize = 8;		
		public const int kChipTypePremium = 9;	
		public const int kChipTypeJoker = 10;	
	
		/// <summary>
		/// Power-up IDs run 1 through 10 with no gaps and none at 0, so 0 never names a power-up.
		/// </summary>
		public const int kPowerUpCoinCage = 1;		 
		public const int kPowerUpCoinQuake = 2;		
		public const int kPowerUpMegaDozer = 3;			
		public const int kPowerUpCoinCannon = 4;		
		public const int kPowerUpTornado = 5;		
		public const int kPowerUpMonkeyDrum = 6;		
		public const int kPowerUpPigme = 7;		
		public const int kPowerUpMonkeyAngry = 8;		
		public const int kPowerUpFence = 9;		
		public const int kPowerUpSpirt = 10;	
	
	
		/// <summary>
		/// Special upgrade IDs start at 1, so these four span 1 to 4 and equal kSizeSpecialUpgrades
		/// at the top.
		/// </summary>
		public const int kUpgradeSpecialCoinRegenTime = 1;
		public const int kUpgradeSpecialCoinRegenTotal = 2;
		public const int kUpgradeSpecialPrizeLuck = 3;
		public const int kUpgradeSpecialCoinLuck = 4;
	
		/// <summary>
		/// Prize IDs 1 through 10 line up with kPrize1Name to kPrize10Name and with the leading
		/// number of each pfPrize prefab string, for example kPrize3 with "Boom Box" and
		/// "3_boomBox_a".
		/// </summary>
		public const int kPrize1 = 1;
		public const int kPrize2 = 2;
		public const int kPrize3 = 3;
		public const int kPrize4 = 4;
		public const int kPrize5 = 5;
		public const int kPrize6 = 6;
		public const int kPrize7 = 7;
		public const int kPrize8 = 8;
		public const int kPrize9 = 9;
		public const int kPrize10 = 10;
	
		/// <summary>
		/// Zero-based color indices 0, 1 and 2; PRIZE_COLOR_YELLOW, BLUE and RED further down use
		/// the same three numbers.
		/// </summary>
		public const int kColorA = 0;	
		public const int kColorB = 1;	
		public const int kColorC = 2;	
	
		/// <summary>
		/// Display names for prizes 1 through 10; their order follows the kPrize numbering above.
		/// </summary>
		public const string kPrize1Name		= "Candy";			
		public const string kPrize2Name 	= "Puppy";			 	
		public const string kPrize3Name 	= "Boom Box";			 		
		public const string kPrize4Name 	= "Box Of Chocolates"; 			 		
		public const string kPrize5Name 	= "Penguin";			 		
		public const string kPrize6Name 	= "Clock";			 		
		public const string kPrize7Name 	= "Panda";			 		
		public const string kPrize8Name 	= "Car";			 	
		public const string kPrize9Name 	= "Monkey";			 	
		public const string kPrize10Name 	= "Jester";		
	
		/// <summary>
		/// Forty achievements, matching the index constants below, which run from kCoinCollector at
		/// 0 to kThumbsup at 39 with no gaps.
		/// </summary>
		public const int kMaxAchievements = 40;
	
		/// <summary>
		/// Per-achievement state values: 0 locked, 1 unlocked and 2 processed. An achievement array
		/// filled with zeros starts with every entry locked.
		/// </summary>
		public const int kAchievementLocked = 0;
		public const int kAchievementUnLocked = 1;
		public const int kAchievementProcessed = 2;
	
		// Achievement indicies
		public const int kCoinCollector		=0;	
		/// <summary>
		/// These indices are zero-based and contiguous, so an array of length kMaxAchievements (40)
		/// can be indexed by any of them directly; adding one means raising kMaxAchievements as
		/// well.
		/// </summary>
		public const int kCoinAccumulator 	= 1;
		public const int kCoinBanker 		= 2;
		public const int kCoinPlayer 		= 3;
		public const int kHighRoller 		= 4;
		public const int kCoinHoarder 		= 5;
		public const int kCoinShark 		= 6;
		public const int kCoinKing 			= 7;
		public const int kCoinEmperor 		= 8;
		public const int kMillionaire 		= 9;	
	
		public const int kFirstStep 		= 10;
		public const int kNewKid 			= 11;
		public const int kTheWolf 			= 12;
		public const int kTheBoss 			= 13;
		public const int kCoinMaster 		= 14;
		public const int kCasinoLord 		= 15;
	
		public const int kSnorkeler 		= 16;
		public const int kCaptain 			= 17;
		public const int kAquaman 			= 18;
		
		public const int kHunter 			= 19;
		public const int kPaladin 			= 20;
	
		public const int kUnlocker 			= 21;
		public const int kMasterQuester 	= 22;
	
		public const int kDreamer 			= 23;
		public const int kWayfarer 			= 24;
		public const int kAdventurer 		= 25;
		public const int kLegendary 		= 26;
	
		public const int kPlatinumChip 		= 27;
	
		public const int kTinkerer 			= 28;
		public const int kManipulator 		= 29;
		public const int kUpgrader 			= 30;
		public const int kMaxedOut 			= 31;
		public const int kTrader 			= 32;
	
		public const int kGameShow 			= 33;
		public const int kOneArmBandit 		= 34;
	
		public const int kMythical 			= 35;
	
		public const int kPowerUp 			= 36;
		public const int kBottled 			= 37;
	
		public const int kSupporter 		= 38;
		public const int kThumbsup			= 39;
	
		//Bing related constants
		public const int kBonusCoinCell = 1;
		/// <summary>
		/// Cell kinds run 1 through 8 across this group, all distinct. kCoinCell (8) is declared
		/// before kDimondCell (7), so the order of the lines is not the numeric order.
		/// </summary>
		public const int kBucksCell = 2;
		public const int kPrizeCell = 3;
	
		/// <summary>
		/// The three upgrade cell kinds, 4 to 6, carry on the same numbering as the cells above and
		/// below, so one int field can hold any cell kind without collisions.
		/// </summary>
		public const int kCoinUpgrade = 4;
		public const int kKarmaUpgrade = 5;
		public const int kSpecialUpgrade = 6;
	
		public const int kCoinCell = 8;
		public const int kDimondCell = 7;
	
		public const float kShieldRumbleQuakeLevel = 2.0f;
	
		/// <summary>
		/// 10 × 60 = 600 seconds, computed at compile time as a float and then widened to double.
		/// </summary>
		public const double kSecondsToRecordSession = 10f * 60f;
		public const double kSecondsToFreeSpinToken= 866000;
	
		//Upgade Card Text
		
	    public const string kLockedTitle = "Tip:";
	    /// <summary>
	    /// Card text shown for a locked or unlocked power-up. The \n splits each message over two
	    /// lines, and where a space follows it the second line starts with that space.
	    /// </summary>
	    public const string kUnlockedTitle = "Congratulations!";
	    public const string kCannonLockedDescription = "Arr, what be a little cannon fire\nwithout some booty?!";
	    public const string kCannonUnlockedDescription = "The Coin Cannon will now shoot\n coins out after cannon balls.";
		public const string kShieldLockedDescription = "Safety goes hand-in-hand\nwith the need for speed.";
		public const string kShieldUnlockedDescription = "The dozer will move faster now\nwhen the Coin Shield is activated.";
		public const string kDozerLockedDescription = "Now you're thinking with\n portals!";
		public const string kDozerUnlockedDescription = "The Mega Dozer now creates\n portals on the sides of the table.";
		public const string kTornadoLockedDescription = "Say goodbye to Kansas, Dorothy!";
		public const string kTornadoUnlockedDescription = "You've unlocked the Coin Tornado.";
		public const string kPigmyLockedDescription = "The jurassic warriors are\n masters of guerilla attacks!";
		public const string kPigmyUnlockedDescription = "Your Pygmies will now shoot\n Umbrellas.";
		public const string kMonkeyDozerLockedDescription = "Who is the real king of the\n jungle?";
		public const string kMonkeyDozerUnlockedDescription = "The Jurassic Dozer will push out further\n and help you drop goodies off the table.";
		public const string kJungleFenceLockedDescription = "If only Jurassic Park had more of\n these!";
		public const string kJungleFenceUnlockedDescription = "Jungle Fence will save your coins\nfrom falling off the sides.";
		public const string kSpiritLockedDescription = "Prepare to have your coins be\n spirited away!";
		public const string kSpiritUnlockedDescription = "You can now summon Jungle Spirits\nto whoosh your coins off the table.";

		/// <summary>
		/// Price constants come in d0 and d20 pairs for the same item size. For most pairs the d20
		/// price is about four-fifths of the d0 one, while the v50 coin pair has both at 0.99.
		/// </summary>
		public const float kPidCoins_d0_v50_price = 0.99f;
		public const float kPidCoins_d20_v50_price = 0.99f;
		
		/// <summary>
		/// Worked pair: 4.99 × 0.8 = 3.992, stored as 3.99; likewise 9.99 gives 7.99, 19.99 gives
		/// 15.99 and 49.99 gives 39.99. Prices are float, so each is the nearest binary value to
		/// the decimal shown.
		/// </summary>
		public const float kPidCoins_d0_v300_price = 4.99f;
		public const float kPidCoins_d20_v300_price = 3.99f;
		
		public const float kPidCoins_d0_v650_price = 9.99f;
		public const float kPidCoins_d20_v650_price = 7.99f;
		
		public const float kPidCoins_d0_v1500_price = 19.99f;
		public const float kPidCoins_d20_v1500_price = 15.99f;
		
		public const float kPidCoins_d0_v4000_price = 49.99f;
		public const float kPidCoins_d20_v4000_price = 39.99f;
		
		/// <summary>
		/// The v75 and v65 party-buck pairs share the same prices, 9.99 and 7.99, so price alone
		/// does not identify which product was bought.
		/// </summary>
		public const float kPidPartyBucks_d0_v200_price = 19.99f;
		public const float kPidPartyBucks_d20_v200_price = 15.99f;
		
		public const float kPidPartyBucks_d0_v30_price = 4.99f;
		public const float kPidPartyBucks_d20_v30_price = 3.99f;
		
		public const float kPidPartyBucks_d0_v65_price = 9.99f;
		public const float kPidPartyBucks_d20_v65_price = 7.99f;
		
		public const float kPidPartyBucks_d0_v75_price = 9.99f;
		public const float kPidPartyBucks_d20_v75_price = 7.99f;

		/// <summary>
		/// Only a d0 price exists for the v10 party-buck product, matching the single
		/// kPidPartyBucks_d0_v10 ID further down.
		/// </summary>
		public const float kPidPartyBucks_d0_v10_price = 1.99f;
		
		public const float kPidSpinTokens_d0_100_price = 19.99f;
		public const float kPidSpinTokens_d20_100_price = 15.99f;
		
		public const float kPidSpinTokens_d0_15_price = 4.99f;
		public const float kPidSpinTokens_d20_15_price = 3.99f;
		
		public const float kPidSpinTokens_d0_35_price = 9.99f;
		public const float kPidSpinTokens_d20_35_price = 7.99f;
		
		/// <summary>
		/// Potions v1 and v4 have d0 prices only; v15 is the one potion size that has a d20 pair.
		/// </summary>
		public const float kPidPotions_d0_v1_price = 0.99f;
		
		public const float kPidPotions_d0_v4_price = 1.99f;
		
		public const float kPidPotions_d0_v15_price = 4.99f;
		public const float kPidPotions_d20_v15_price = 3.99f;
		
		public const float kPidGoldBars_d0_v200_price = 4.99f;
		public const float kPidGoldBars_d20_v200_price = 3.99f;
		
		public const float kPidGoldBars_d0_v500_price = 9.99f;
		public const float kPidGoldBars_d20_v500_price = 7.99f;
		
		public const float kPidGoldBars_d0_v1200_price = 19.99f;
		public const float kPidGoldBars_d20_v1200_price = 15.99f;
		
		public const float kPidBronzeKey_price = 4.99f;
		
		public const float kPidIBundle_price = 4.99f;
		public const float kPidEBundle_price = 9.99f;
		public const float kPidBBundle_price = 19.99f;
		
		public const float kPidStarterPack_price = 9.99f;
		
		/// <summary>
		/// Store product IDs share one dotted prefix and differ in the last segment. A purchase is
		/// matched by exact string, so changing a suffix here means changing the store listing too.
		/// </summary>
		public const string kPidIBundle = "com.lorrevex.coin.party.jurassic.dozer.google.ibundle";
		public const string kPidEBundle = "com.lorrevex.coin.party.jurassic.dozer.google.ebundle";
		public const string kPidBBundle = "com.lorrevex.coin.party.jurassic.dozer.google.bbundle";
		public const string kPidStarterPack = "com.lorrevex.coin.party.jurassic.dozer.google.starterpack";
		public const string kPidBronzeKey = "com.lorrevex.coin.party.jurassic.dozer.google.bronzekey_d0_v1";
	
		public const string kPidCoins_d0_v50 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v50";
		public const string kPidCoins_d20_v50 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v50";
		
		public const string kPidCoins_d0_v300 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v300";
		public const string kPidCoins_d20_v300 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v300";
		
		public const string kPidCoins_d0_v650 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v650";
		public const string kPidCoins_d20_v650 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v650";
		
		public const string kPidCoins_d0_v1500 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v1500";
		public const string kPidCoins_d20_v1500 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v1500";
		
		public const string kPidCoins_d0_v4000 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d0_v4000";
		public const string kPidCoins_d20_v4000 = "com.lorrevex.coin.party.jurassic.dozer.google.coins_d20_v4000";
		
		public const string kPidPartyBucks_d0_v200 = "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v200";
		public const string kPidPartyBucks_d20_v200 = "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v200";
		
		public const string kPidPartyBucks_d0_v75 = "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v75";
		public const string kPidPartyBucks_d20_v75 = "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v75";
		
		public const string kPidPartyBucks_d0_v30 = "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v30";
		public const string kPidPartyBucks_d20_v30 = "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d20_v30";
		
		/// <summary>
		/// The only party-buck ID without a d20 twin, in line with its single price constant.
		/// </summary>
		public const string kPidPartyBucks_d0_v10 = "com.lorrevex.coin.party.jurassic.dozer.google.partybucks_d0_v10";
		
		/// <summary>
		/// The constant names leave out the "v" (for example _100), but the ID strings include it
		/// ("_v100"), so search by the string when matching store results.
		/// </summary>
		public const string kPidSpinTokens_d0_100 = "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v100";
		public const string kPidSpinTokens_d20_100 = "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v100";
		
		public const string kPidSpinTokens_d0_35 = "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v35";
		public const string kPidSpinTokens_d20_35 = "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v35";
		
		public const string kPidSpinTokens_d0_15 = "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d0_v15";
		public const string kPidSpinTokens_d20_15 = "com.lorrevex.coin.party.jurassic.dozer.google.spintokens_d20_v15";
		
		public const string kPidPotions_d0_v1 = "com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v1";
		
		public const string kPidPotions_d0_v4 = "com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v4";
		
		public const string kPidPotions_d0_v15 = "com.lorrevex.coin.party.jurassic.dozer.google.potions_d0_v15";
		public const string kPidPotions_d20_v15 = "com.lorrevex.coin.party.jurassic.dozer.google.potions_d20_v15";
		
		/// <summary>
		/// The constant names say GoldBars, while the ID strings use the shorter "gbars" segment.
		/// </summary>
		public const string kPidGoldBars_d0_v200 = "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v200";
		public const string kPidGoldBars_d20_v200 = "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v200";
		
		public const string kPidGoldBars_d0_v500 = "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v500";
		public const string kPidGoldBars_d20_v500 = "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v500";
		
		public const string kPidGoldBars_d0_v1200 = "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d0_v1200";
		public const string kPidGoldBars_d20_v1200 = "com.lorrevex.coin.party.jurassic.dozer.google.gbars_d20_v1200";
		
		public const string kAdjustAppToken = "YOUR_ADJUST_APP_TOKEN";
		public const string kAdjustIAPSuccessEvt = "YOUR_ADJUST_IAP_EVENT_TOKEN";

		//Free Items
		public const string kPidFreeCoins = "free_coins";
		/// <summary>
		/// These free-item IDs are short keys without the store prefix, so they cannot clash with
		/// any purchasable product ID above.
		/// </summary>
		public const string kPidFreeBucks= "free_bucks";
		public const string kPidFreeSpinTokens= "free_spinTokens";

		//Admob StrMessages
		public const string kAdmobGameKey = "YOUR_ADMOB_AD_UNIT_ID";
		/// <summary>
		/// Both platform fields hold the identical string, so either one yields the same
		/// leaderboard ID.
		/// </summary>
		public const string leaderBoardIdGoogle = "CgkI1bWZ_vIBEAIQKQ";
		public const string leaderBoardIdIOS="CgkI1bWZ_vIBEAIQKQ";
	
		//Prize Constants
		public const int kRewardCoin = 1;
		/// <summary>
		/// Reward types run 1 through 7 with none at 0, so 0 can never be read as a valid reward
		/// type.
		/// </summary>
		public const int kRewardBuck = 2;
		public const int kRewardGoldBar = 3;
		public const int kRewardSpinToken = 4;
		public const int kRewardPotion = 5;
		public const int kRewardPrize = 6;
		public const int kRewardDiamond = 7;
	
		//Prod constants
		public const int kProdTypeCoins = 1;
		/// <summary>
		/// Product type values 1 through 4; they overlap numerically with the reward types above,
		/// so the two sets must not share one field.
		/// </summary>
		public const int kProdTypeDollars = 2;
		public const int kProdTypeRewardTickets = 3;
		public const int kProdTypeSpinTokens = 4;
		
	
		// Achievement counts
		public const int kSlot1 		= 1;
		/// <summary>
		/// Eleven consecutive values, 1 to 11, each equal to its own number.
		/// </summary>
		public const int kSlot2 		= 2;
		public const int kSlot3 		= 3;
		public const int kSlot4 		= 4;
		public const int kSlot5 		= 5;
		public const int kSlot6 		= 6;
		public const int kSlot7 		= 7;
		public const int kSlot8 		=	8;
		public const int kSlot9 		= 9;
		public const int kSlot10 		= 10;
		public const int kSlot11 		= 11;
	
		//Reserved Tags
		public const string kTagSmallCoin = "smallCoin";
		/// <summary>
		/// Tag strings are compared with exact, case-sensitive matching, so "spinToken" here and
		/// "SpinToken" in pfSpinToken are different strings.
		/// </summary>
		public const string kTagDropZone = "dropZone";
		public const string kTagDropZonePlate = "dropZonePlate";
		public const string kTagPrize = "prize";
		public const string kTagBonusCoin = "bonusCoin";
		public const string kTagPremiumCoin = "premiumCoin";
		public const string kTagXPCoin = "xpCoin";
	
		public const string kTagKarmaCoin = "karmaCoin";
		public const string kTagPrizeCoin = "prizeCoin";
		public const string kTagBlitzCoin = "blitzCoin";
		public const string kTagJokerCoin = "jokerCoin";
		public const string kTagPortalCoin = "portalCoin";
		public const string kTagCometCoin = "cometCoin";
		
	    public const string kTagSpinToken = "spinToken";
		public const string kTagBurntCoin = "burntCoin";
		public const string kTagMagnetCoin = "magnetCoin";
	    /// <summary>
	    /// The tag value is "coin25", while the prefab name pfCoin25 below is "coins_25"; the two
	    /// are not interchangeable.
	    /// </summary>
	    public const string kTagCoin25 = "coin25";	
		public const string kTagPotion = "potion";
	
		public const string kTagJungleFence="jungleFence";
		/// <summary>
		/// Its value follows a different pattern from the constant's name, so look it up by value.
		/// </summary>
		public const string kTagPotionsAdjust="iosPriceErrorLabel";
		
		//Optimization Constants
		public const int kLimiterModeIdle = 1;
		/// <summary>
		/// Three distinct mode values, 1 to 3; none is 0, so a zero-initialized int matches no
		/// mode.
		/// </summary>
		public const int kLimiterModeWaiting = 2;
		public const int kLimiterModeFilling = 3;
		
		
		//PrefabTypes
		//These strings seem to be used as ID keys on the server side so
		//we need to keep these in sync with their server side equivalents
		public  const  string pfCoinTypeBasic			="Basic";		
		/// <summary>
		/// A few values differ from their constant names: pfCoinTypeSidePortal is "Portal" and
		/// pfCoinTypeJoker is "Jester".
		/// </summary>
		public  const  string pfCoinTypeBonus			="Bonus";			
		public  const  string pfCoinTypeXP				="XP";				
		public  const  string pfCoinTypeMagnet			="Magnet";			
		public  const  string pfCoinTypeKarma			="Karma";			
		public  const  string pfCoinTypeBlitz			="Blitz";			
		public  const  string pfCoinTypeComet			="Comet";			
		public  const  string pfCoinTypeSidePortal		="Portal";			
		public  const  string pfCoinTypePrize			="Prize";			
		public  const  string pfCoinTypePremium			="Premium";			
		public  const  string pfCoinTypeJoker			="Jester";			
		/// <summary>
		/// Burnt has a prefab name but no matching kChipType number in the list above.
		/// </summary>
		public 	const  string pfCoinTypeBurnt			="Burnt";
	
		/// <summary>
		/// pfPotion has the same value, "potion", as kTagPotion, so either constant yields the same
		/// string.
		/// </summary>
		public  const  string pfPotion				="potion";
		public 	const  string pfCoin25				="coins_25";
		public  const  string pfSpinToken			=	"SpinToken";
	
		/// <summary>
		/// Three parallel prefab sets, suffixes a, b and c, each numbered 1 through 10 in step with
		/// the kPrize IDs. Spelling is exact and mixed-case, as in "3_boomBox_a".
		/// </summary>
		public  const  string pfPrize1a 			="1_candy_a";	
		public  const  string pfPrize2a 			="2_puppy_a";	
		public  const  string pfPrize3a 			="3_boomBox_a";	
		public  const  string pfPrize4a 			="4_chocolates_a";	
		public  const  string pfPrize5a 			="5_penguin_a";	
		public  const  string pfPrize6a 			="6_clock_a";	
		public  const  string pfPrize7a 			="7_panda_a";	
		public  const  string pfPrize8a 			="8_car_a";	
		public  const  string pfPrize9a 			="9_monkey_a";	
		public  const  string pfPrize10a			="10_jester_a";	
	
		public  const  string pfPrize1b 			="1_candy_b";	
		public  const  string pfPrize2b 			="2_puppy_b";	
		public  const  string pfPrize3b 			="3_boomBox_b";	
		public  const  string pfPrize4b 			="4_chocolates_b";	
		public  const  string pfPrize5b 			="5_penguin_b";	
		public  const  string pfPrize6b 			="6_clock_b";	
		public  const  string pfPrize7b 			="7_panda_b";	
		public  const  string pfPrize8b 			="8_car_b";	
		public  const  string pfPrize9b 			="9_monkey_b";	
		public  const  string pfPrize10b			="10_jester_b";	
	
		public  const  string pfPrize1c 			="1_candy_c";	
		public  const  string pfPrize2c 			="2_puppy_c";	
		public  const  string pfPrize3c 			="3_boomBox_c";	
		public  const  string pfPrize4c 			="4_chocolates_c";	
		public  const  string pfPrize5c 			="5_penguin_c";	
		public  const  string pfPrize6c 			="6_clock_c";	
		public  const  string pfPrize7c 			="7_panda_c";	
		public  const  string pfPrize8c 			="8_car_c";	
		public  const  string pfPrize9c 			="9_monkey_c";	
		public  const  string pfPrize10c			="10_jester_c";	
	
		/// <summary>
		/// A second family of thirty prefab names laid out like the sets above: the same numbers 1
		/// to 10 and the same a, b, c suffixes, only with different model names in front.
		/// </summary>
		public  const  string pfPrize1a_vodo 			="Dilophosaurus_1a";	
		public  const  string pfPrize2a_vodo 			="apatosaur_2a";	
		public  const  string pfPrize3a_vodo 			="ptero_3a";	
		public  const  string pfPrize4a_vodo 			="Spinosaurus_4a";	
		public  const  string pfPrize5a_vodo 			="Edaphosaurus_5a";	
		public  const  string pfPrize6a_vodo 			="Parasaurolophus_6a";	
		public  const  string pfPrize7a_vodo 			="Plesiosaurus_7a";	
		public  const  string pfPrize8a_vodo 			="Ankylosaurus_8a";	
		public  const  string pfPrize9a_vodo 			="Stegosaurus_9a";	
		public  const  string pfPrize10a_vodo			="Trex_10a";	
	
		public  const  string pfPrize1b_vodo 			="Dilophosaurus_1b";	
		public  const  string pfPrize2b_vodo 			="apatosaur_2b";	
		public  const  string pfPrize3b_vodo 			="ptero_3b";	
		public  const  string pfPrize4b_vodo 			="Spinosaurus_4b";	
		public  const  string pfPrize5b_vodo 			="Edaphosaurus_5b";	
		public  const  string pfPrize6b_vodo 			="Parasaurolophus_6b";	
		public  const  string pfPrize7b_vodo 			="Plesiosaurus_7b";	
		public  const  string pfPrize8b_vodo 			="Ankylosaurus_8b";	
		public  const  string pfPrize9b_vodo 			="Stegosaurus_9b";	
		public  const  string pfPrize10b_vodo			="Trex_10b";	
	
		public  const  string pfPrize1c_vodo 			="Dilophosaurus_1c";	
		public  const  string pfPrize2c_vodo 			="apatosaur_2c";	
		public  const  string pfPrize3c_vodo 			="ptero_3c";	
		public  const  string pfPrize4c_vodo 			="Spinosaurus_4c";	
		public  const  string pfPrize5c_vodo 			="Edaphosaurus_5c";	
		public  const  string pfPrize6c_vodo 			="Parasaurolophus_6c";	
		public  const  string pfPrize7c_vodo 			="Plesiosaurus_7c";	
		public  const  string pfPrize8c_vodo 			="Ankylosaurus_8c";	
		public  const  string pfPrize9c_vodo 			="Stegosaurus_9c";	
		public  const  string pfPrize10c_vodo			="Trex_10c";

		public const int NeededPrizeProbabality = 12;
		public const int AllQuestPrizeProbabality = 8;

		public const int AllQuestPrizeBuyProbabality = 40;
		
		/// <summary>
		/// Every member has an explicit value from 1 to 25, so reordering or inserting members does
		/// not renumber the existing ones. No member is 0, so default(ErrorCodes) matches no named
		/// code.
		/// </summary>
		public enum ErrorCodes {
		    BadPrefsDataNullLoad					=1,
			BadPrefsInvalidExpLoad					=2,
			ErrorPrizeNegativeComsume				=3,
			ErrorPrizeInvalidIdOrNull				=4,	
			ErrorPrizePrizeJsonNullOnSave			=5,
			ErrorPrizeInvalidTableId				=6,	
			ErrorUpgradesInvalidId					=7,
			ErrorUpgradesJsonNullOnSave				=8,
			ErrorQuestCardInvalideState				=9,
			ErrorUserStatsInvalideValue				=10,
			ErrorServerLoadStateNull				=11,
			InvalidServerResponseGetXp				=12,
			ParseExceptionInServerResponseGetXp		=13,
			ErrorInServerResponseGetState			=14,
			ErrorServerLoadStateXpLessThanTwo		=15,
			ParseExceptionInServerResponseGetState	=16,
			ErrorSetStateCreate						=17,
			ErrorSetStateUpdate						=18,
			ErrorSetStateResponseParsing			=19,
			ErrorSetIAPData							=20,
			NullReferenceCrash						=21,
			KnownIssueException						=22,
			InAppNullExceptionError					=23,
			DeviceTokenExceptionError					=24,
			IAPExceptionError                       =25
		}
		public const int VidoeTuotialVisibilityLevel = 3;

		public const int FreeCoinVisibilityThreshold = 10;

		/// <summary>
		/// The E bundle holds twice the base bundle's coins and bucks (300 against 150, 30 against
		/// 15) and adds more tokens and potions.
		/// </summary>
		public const int kEBundleCoins = 300;
		public const int kEBundlePotions= 6;
		public const int kEBundleBucks = 30;
		public const int kEBundleTokens = 15;
		
		/// <summary>
		/// The largest bundle; it is the only one of the E and B bundles that also includes gold
		/// bars (300).
		/// </summary>
		public const int kBBundleCoins = 600;
		public const int kBBundlePotions= 12;
		public const int kBBundleBucks = 50;
		public const int kBBundleTokens = 30;
		public const int kBBundleGoldBars = 300;
		
		public const int kEKarmaFill = 100;
		public const int kECoinFill = 25;
		public const int kEPrizeFill = 99;

		/// <summary>
		/// These values equal the kBBundle values one for one, but they are separate constants, so
		/// changing one set leaves the other as it is.
		/// </summary>
		public const int kSBundleCoins = 600;
		public const int kSBundlePotions= 12;
		public const int kSBundleBucks = 50;
		public const int kSBundleTokens = 30;
		public const int kSBundleGoldBar = 300;

		/// <summary>
		/// A negative sentinel that cannot collide with any card index of 0 or more, so code can
		/// tell "all revealed" apart from a real position.
		/// </summary>
		public const int ALL_CARDS_REVEALED = -1;

		public const int eventRewardCoins25 = 25;
		public const int eventRewardCoins50 = 50;
		public const int eventRewardGoldBars10 = 10;
		public const int eventRewardGoldBars20 = 20;
		
		/// <summary>
		/// Same numbers as kColorA, kColorB and kColorC (0, 1, 2), declared separately.
		/// </summary>
		public const int PRIZE_COLOR_YELLOW = 0; 
		public const int PRIZE_COLOR_BLUE = 1; 
		public const int PRIZE_COLOR_RED = 2; 
		
		/// <summary>
		/// Slot states 0 to 2; 0 as the "none" state means a zero-initialized slot starts empty.
		/// </summary>
		public const int SLOT_STATE_NONE = 0;
		public const int SLOT_STATE_RESEARCHING = 1;
		public const int SLOT_STATE_MAXED = 2;
		/// <summary>
		/// Equal to kSizeCoinUpgrades and kSizeKarmaUpgrades (10) but declared on its own, so
		/// changing one does not change the others.
		/// </summary>
		public const int UPGRADE_MAX_LEVEL = 10;
		public const int MULTIPLY_FACTOR = 5;
		public const int UPCOMINGPRICE_DECREMENT_FACTOR = 15;
		public const int UPCOMING_RANDOM_BUY_PRICE_BUCKS = 3;
		
		/// <summary>
		/// Key tiers 1 to 3, stored as mutable static ints rather than const, so any code can
		/// reassign them at runtime.
		/// </summary>
		public static int kBronzeKey = 1;
		public static int kSilverKey = 2;
		public static int kGoldenKey = 3;
		/// <summary>
		/// Two days in seconds: 2 × 24 × 60 × 60 = 172,800.
		/// </summary>
		public const int kSecsInTwoDays = 172800;

		/// <summary>
		/// A static, non-readonly array, so both the array reference and its elements can be
		/// replaced at runtime. The IDs are opaque strings compared exactly and should not be
		/// edited by hand.
		/// </summary>
		public static string[] achievementIds = new string[] {
			"CgkI1bWZ_vIBEAIQAQ", "CgkI1bWZ_vIBEAIQAg", "CgkI1bWZ_vIBEAIQAw", "CgkI1bWZ_vIBEAIQBA",
			"CgkI1bWZ_vIBEAIQBQ", "CgkI1bWZ_vIBEAIQBg", "CgkI1bWZ_vIBEAIQBw", "CgkI1bWZ_vIBEAIQCA",
			"CgkI1bWZ_vIBEAIQCQ", "CgkI1bWZ_vIBEAIQCg", "CgkI1bWZ_vIBEAIQCw", "CgkI1bWZ_vIBEAIQDA",
			"CgkI1bWZ_vIBEAIQDQ", "CgkI1bWZ_vIBEAIQDg", "CgkI1bWZ_vIBEAIQDw", "CgkI1bWZ_vIBEAIQEA",
			"CgkI1bWZ_vIBEAIQEQ", "CgkI1bWZ_vIBEAIQEg", "CgkI1bWZ_vIBEAIQEw", "CgkI1bWZ_vIBEAIQFA",
			"CgkI1bWZ_vIBEAIQFQ", "CgkI1bWZ_vIBEAIQFg", "CgkI1bWZ_vIBEAIQFw", "CgkI1bWZ_vIBEAIQGA",
			"CgkI1bWZ_vIBEAIQGQ", "CgkI1bWZ_vIBEAIQGg", "CgkI1bWZ_vIBEAIQGw", "CgkI1bWZ_vIBEAIQHA",
			"CgkI1bWZ_vIBEAIQHQ", "CgkI1bWZ_vIBEAIQHg", "CgkI1bWZ_vIBEAIQHw", "CgkI1bWZ_vIBEAIQIA",
			"CgkI1bWZ_vIBEAIQIQ", "CgkI1bWZ_vIBEAIQIg", "CgkI1bWZ_vIBEAIQIw", "CgkI1bWZ_vIBEAIQJA",
			"CgkI1bWZ_vIBEAIQJQ", "CgkI1bWZ_vIBEAIQJg", "CgkI1bWZ_vIBEAIQJw", "CgkI1bWZ_vIBEAIQKA",
			"CgkI1bWZ_vIBEAIQKQ"
		};
}

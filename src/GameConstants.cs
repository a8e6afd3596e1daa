/*
 * Gathers fixed values in one place: string keys for stored settings, counters and flags, plus
 * on-screen text, store product identifiers, matching short analytics identifiers and integer
 * customer animation states. Nothing here reads or writes those values; other code reaches them by
 * member name. Code that looks up data depends on the string a field holds, not on the field's
 * name, so a key string must stay the same for as long as data saved under it has to remain
 * readable. Only the first member is a compile-time const and several are static readonly; the
 * rest are plain static fields that any code could reassign at run time.
 */
using UnityEngine;

/// <summary>
/// The class is neither static nor sealed but holds only static members, so an instance carries no
/// state of its own; members are reached through the type name.
/// </summary>
public class GameConstants {

	/// <summary>
	/// Being const, this value is copied into each referencing assembly at compile time, so
	/// changing it needs those callers to be rebuilt too.
	/// </summary>
	public const string sideTargetTutorial = "UseForSidetutprial";
	/// <summary>
	/// Three messages follow a leading empty entry, so they sit at indices 1 to 3 and the array
	/// length is four; readonly fixes the array reference, but its elements can still be replaced.
	/// </summary>
	public static readonly string[] sideTargetText = new string[]{"",
		"No Customer should get ANGRY!",
		"No Item should BURN!",
		"Don't DISPOSE any item!"
	};

	/// <summary>
	/// Seven prompts sit at indices 0 to 6 in the order listed, so inserting one shifts every later
	/// index that callers rely on.
	/// </summary>
	public static readonly string[] tutorialText = new string[] {"Tap on steak.","Tap on cooked steak","Tap on plate","Tap on juice","Tap on cucumber","Tap on toomato","Tap on sauce"};

	// Keys
	// Table 1
	public static string table1SteakPlate = "TABLE1_STEAK_PLATE";
	/// <summary>
	/// These table keys use an uppercase, underscore-separated style, and as plain static fields
	/// they are not protected from reassignment.
	/// </summary>
	public static string table1Steak = "TABLE1_STEAK";
	public static string table1Cucumber = "TABLE1_CUCUMBER";
	public static string table1Tomato = "TABLE1_TOMATO";
	public static string table1RedSauce = "TABLE1_RED_SAUCE";
	public static string table1BrownSauce = "TABLE1_BROWN_SAUCE";
	public static string table1Juice = "TABLE1_JUICE";


	/// <summary>
	/// Six boost count keys; lookups go by the string, including its uppercase OF, so that exact
	/// spelling is what must stay stable.
	/// </summary>
	public static string numberOfInstantCookBoosts = "TotalNumberOFInstantBoosts";
	public static string numberOfCustomerBoosts = "TotalNumberOFCustomersBoosts";
	public static string numberOfDoubleCoinsBoosts = "TotalNumberOFDoubleCoinsBoosts";
	public static string numberOfAutoServeCustomerBoosts = "TotalNumberOFAutoServeCustomerBoosts";
	public static string numberOfNoBurnBoosts = "TotalNumberOFNoBurnBoosts";
	public static string numberOfAutoServeBoosts = "TotalNumberOFAutoServeBoosts";

	/// <summary>
	/// First-use flags for five boosts; renaming a field is harmless, while editing its string
	/// points at a different stored entry and loses the earlier value.
	/// </summary>
	public static string noBurnBoostFirstUse = "noBurnStoveBoostFirstUse";
	public static string instantCookBoostFirstUse = "instantCookBoostFirstUse";
	public static string noAngryCustomerBoostFirstUse = "noAngryCustomerBoostFirstUse";
	public static string autoServeBoostFirstUse = "noAutoServeBoostFirstUse";
	public static string doubleCoinsBoostFirstUse = "doubleCoinsBoostFirstUse";


	/// <summary>
	/// Two fields holding the same string would address the same stored value, so a new key needs a
	/// string not already used in this class.
	/// </summary>
	public static string bunusLevelCheck = "BonusLevel";

	public static string gemsForBunusLevelPlay = "GemsForBunusLevelPlay";
	public static string energyForBunusLevelPlay = "EnergyForBunusLevelPlay";
	public static string BunusPlayObjective = "ObjectivePlayButton";



	/// <summary>
	/// Key strings are matched exactly, so a change in letter case alone yields a different key.
	/// </summary>
	public static string oldAppVersion = "OldVersionOfApp";
	public static string isCoinsGiven = "IsCoinsGiven";

	public static string soundStatus = "SoundStatus";
	public static string musicStatus = "MusicStatus";

	public static string totalCoins = "TotalCoins";
	public static string SpentTotalCoins = "SpentTotalCoins";
	public static string totalGems = "TotalGemsOfTheGame";
	public static string totalEnergy = "TotalEnergyOfTheGame";
	public static string totalCupCakes = "TotalCupCakesOfTheGame";

	/// <summary>
	/// Several names mention minutes, seconds or milliseconds, but a key carries no unit, so the
	/// code that writes a key and the code that reads it must agree on one.
	/// </summary>
	public static string saveCurrentMinForEnergy ="SaveMinStatuForEnergy";
	public static string energyTimeToStore ="SaveSecStatusForEnergy";
	public static string energyTimeInMiliSecondsToStore = "energyTimeInMiliSecondsToStore";
	public static string dailySpinInMiliSecondsToStore = "dailySpinInMiliSecondsToStore";
	public static string isDailySpinForFirstTime = "isDailySpinForFirstTime";
	public static string energyTimeInMiliSecondsForDifference ="energyTimeInMiliSecondsDorDifference";
	public static string isEnergyTimeInMiliSecondsStoreForDifference = "isEnergyTimeInMiliSecondsStoreForDifference";
	public static string isCurrentTimeSavedForEnergy = "isCurrentTimeSaveForEnergy";
	public static string minSavedForEnergy ="MinSavedForEnergy";
	public static string differenceMinSavedForEnergy ="differenceMinSavedForEnergy";
	public static string energyDownStatus ="EnergyDownStatus";
	public static string secSavedForEnergy ="secSavedForEnergy";
	public static string firstTimeGiveAssets = "firstTimeGiveAssets";
	public static string isTimerRunningForEnergy = "isTimerRunningForEnergy";
	public static string resturenItemToturial = "ResturentItemTotrila";
	public static string gamePlayNumber = "GamePlayNumber";
	public static string starsOfGamePlay = "StarsOfGamePlay";
	public static string rateUsDialogueStatus = "rateUsStatusDialogue";
	public static string hashCodeKey = "HashCode";
	public static string assetBundelStatus = "AssetBundelStatus";

	/// <summary>
	/// It ends in an underscore, like the price, timer and upgrade keys further down, so it reads
	/// as a prefix to be joined with a suffix rather than a complete key.
	/// </summary>
	public static string runtutorialForSideTarget = "RunTutorialForSideTarget_";


	/// <summary>
	/// From here on most keys are static readonly: they cannot be reassigned after type
	/// initialization, yet unlike const their values are read at run time rather than copied into
	/// callers.
	/// </summary>
	public readonly static string isRemoveAds = "isAdsRemoved";
	public readonly static string isunlockAll = "isunlockAll";
	public readonly static string isUpgradeButtonClicked = "IsUpgradeButtonClicked";

	// Tutorial Binding
	public readonly static string table1SteakToturial = "table1SteakTutorialPlayed";
	/// <summary>
	/// One played flag for each tutorial step; each string is distinct, so each step keeps its own
	/// stored state.
	/// </summary>
	public readonly static string table1DrinkToturial = "isTable1TutorialPlayed";
	public readonly static string sodaDrinkToturial = "isSodaDrinkTutorialPlayed";
	public readonly static string cakeToturial = "isCakeClickTutorialPlayed";
	public readonly static string cakePlateToturial = "isCakePlateTutorialPlayed";
	public readonly static string pieMakerToturial = "isPieMakerTutorialPlayed";
	public readonly static string pieToturial = "isPieTutorialPlayed";
	public readonly static string riceToturial = "isRiceTutorialPlayed";
	public readonly static string noodlesToturial = "isNoodlesTutorialPlayed";
	public readonly static string table1SteakStoveToturial = "table1SteakStoveTutorialPlayed";
	public readonly static string table1SteakPlateToturial = "table1SteakPlateTutorialPlayed";
	public readonly static string sausagesBunToturial = "isSausagesBunTutorialPlayed";
	public readonly static string pattyBunToturial = "isPattyBunTutorialPlayed";
	public readonly static string table1VegiTomatoToturial = "istable1VegiTomatoTutorialPlayed";
	public readonly static string table1VegiCucumberToturial = "table1VegiCucumberTutorialPlayed";
	public readonly static string table1SauceBrownToturial = "istable1SauceBrownTutorialPlayed";
	public readonly static string table1SauceWhiteToturial = "istable1SauceWhiteTutorialPlayed";
	public readonly static string friesClickedToturial = "isFriesClickedTutorialPlayed";
	public readonly static string glassClickedToturial = "isGlassClickedTutorialPlayed";
	public readonly static string upgradeClickedToturial = "isUpgradeClickedTutorialPlayed";
	public readonly static string riceClickedToturial = "isRiceClickedTutorialPlayed";
	public readonly static string noodlesClickedToturial = "isNoodlesClickedTutorialPlayed";






//	 Tutoiral
	public static int[] levelNumberForTutorial = new int[] {1};
	/// <summary>
	/// The single-entry array above is a plain static field, so both the reference and its one
	/// element, 1, can be changed at run time.
	/// </summary>
	public readonly static string tutorialLevel1Status = "First_Level_Status";

	public readonly static string keyValue = "KeyValueOfResturent";
	public readonly static string subLevels = "SubLevelsOfResturent";

	public static string offerPackShowCounter = "OfferPackShowCounterCheck";
	public static string unlockItemsStatus = "Unlock_Item_Status";
	/// <summary>
	/// The question mark is part of each of these five key strings, not a placeholder filled in
	/// elsewhere.
	/// </summary>
	public static string offerPack1Sell = "isOfferPackOneSell_?";
	public static string offerPack2Sell = "isOfferPackTwoSell_?";
	public static string offerPack3Sell = "isOfferPackThreeSell_?";
	public static string offerPack4Sell = "isOfferPackFourSell_?";
	public static string offerPack5Sell = "isOfferPackFiveSell_?";

	/// <summary>
	/// These are reverse-domain product identifiers; each one has a short counterpart in the
	/// analytics block below, equal to its last dot-separated segment.
	/// </summary>
	public static string removeAds = "com.galsatec.cooking.day.restaurant.removeads";
	public static string offerPack1 = "com.galsatec.cooking.day.restaurant.coinpack1";
	public static string offerPack2 = "com.galsatec.cooking.day.restaurant.coinpack2";
	public static string offerPack3 = "com.galsatec.cooking.day.restaurant.boostpack1";
	public static string offerPack4 = "com.galsatec.cooking.day.restaurant.boostpack2";
	public static string offerPack5 = "com.galsatec.cooking.day.restaurant.boostpack3";

	/// <summary>
	/// Three coin packs, then three gem packs, each set ordered by the number in its string.
	/// </summary>
	public static string coinPackOf300 = "com.galsatec.cooking.day.restaurant.coins500";
	public static string coinPackOf1000 = "com.galsatec.cooking.day.restaurant.coins1000";
	public static string coinPackOf1500 = "com.galsatec.cooking.day.restaurant.coins1500";

	public static string gemsPackOf100 = "com.galsatec.cooking.day.restaurant.gems100";
	public static string gemsPackOf500 = "com.galsatec.cooking.day.restaurant.gems500";
	public static string gemsPackOf1000 = "com.galsatec.cooking.day.restaurant.gems1000";

	/// <summary>
	/// Each analytics identifier equals the last segment of a store identifier above, one for one,
	/// so changing a product identifier means changing its partner here too for the two to stay
	/// paired.
	/// </summary>
	public static string gameAnalyticsIdRemoveAds = "removeads";
	public static string gameAnalyticsIdofferPack1 = "coinpack1";
	public static string gameAnalyticsIdofferPack2 = "coinpack2";
	public static string gameAnalyticsIdofferPack3 = "boostpack1";
	public static string gameAnalyticsIdofferPack4 = "boostpack2";
	public static string gameAnalyticsIdofferPack5 = "boostpack3";
	public static string gameAnalyticsIdcoinPackOf300 = "coins500";
	public static string gameAnalyticsIdcoinPackOf1000 = "coins1000";
	public static string gameAnalyticsIdcoinPackOf1500 = "coins1500";
	public static string gameAnalyticsIdgemsPackOf100 = "gems100";
	public static string gameAnalyticsIdgemsPackOf500 = "gems500";
	public static string gameAnalyticsIdgemsPackOf1000 = "gems1000";


	public static string checkForWatchVideo = "CheckForRewardedVideo";

	/// <summary>
	/// These keys hold the chosen level, its sub-level and its customer figures; the level and
	/// sub-level keys are separate strings, so the two values are stored independently.
	/// </summary>
	public readonly static string levelStar = "StarsOfLevel";
	public readonly static string scrolValueConstant = "ScrolValueConstant";
	public readonly static string levelNumber = "LevelNumber";
	public readonly static string selectedLevelNumber = "selectedLevelNumber";
	public readonly static string selectedSubLevelNumber = "selectedSubLevelNumber";
	public readonly static string levelNumberItemUnlock = "LevelNumberItemUnlock";
	public readonly static string levelNumberItemUnlockIndex = "LevelNumberItemUnlockIndex";
	public readonly static string selectedLevelTimeOfCustomer = "SelectedLevelTimeOfCustomer";
	public readonly static string selectedLevelTargetCustomers = "SelectedLevelTargetCustomers";
	public readonly static string selectedLevelTotalCustomers = "SelectedLevelTotalCustomers";
	public readonly static string adsCounter = "AdsCounter";
	public readonly static string dialogueCounter = "DialogueCounter";

	public readonly static string shouldTargetScreenOn = "shouldTargetScreenOn";


	/// <summary>
	/// On or off flags for the boosts counted near the top; each string differs from the matching
	/// count and first-use keys, so all three are stored separately.
	/// </summary>
	public readonly static string noAngryCustomer = "isAutoOnOfCustomer";
	public readonly static string noBurnStove = "isAutoOnOfStove";
	public readonly static string instantCooking = "isInstantCookingOn";
	public readonly static string doubleCoins = "isDoubleCoinsOn";
	public readonly static string autoServeCustomers = "autoServeCustomersOn";
	public readonly static string isautoServeCustomersUnlocked = "isAutoServeCustomersUnlocked";

    //  PRICES
    public readonly static string priceOfTable1Steak = "priceOfTable1Steak_";
	/// <summary>
	/// Price and timer prefixes end in an underscore; joined with an index such as 3, the cooking
	/// timer key becomes timerOfTable1CookingPattyStove_3, so every index gets its own stored
	/// value.
	/// </summary>
	public readonly static string timerOfTable1CookingPattyStove = "timerOfTable1CookingPattyStove_";
	public readonly static string timerOfTable1BurningPattyStove = "timerOfTable1BurningPattyStove_";
	public readonly static string priceOfTable1_Salad_Tomato = "priceOfTable1_Salad_Tomato_";
	public readonly static string priceOfTable1_Salad_Lettuce = "priceOfTable1_Salad_Lettuce_";
	public readonly static string priceOfTable1_Sauce_Red = "priceOfTable1_Sauce_Red_";
	public readonly static string priceOfTable1_Sauce_Brown = "priceOfTable1_Sauce_Brown_";
	public readonly static string timerOfTable1JuicerMachine = "timerOfTable1JuicerMachine_";
    public readonly static string priceOfTable1Juice = "priceOfTable1Juice_";


	public readonly static string keyGot = "GotKeyOfLevel";



	/// <summary>
	/// Upgrade and unlock prefixes follow the same underscore rule, so joining one with a level or
	/// slot number gives a separate key for each.
	/// </summary>
	public readonly static string upgradeTable1Steak = "UPGRADE_TABLE_1_STEAK_";
	public readonly static string unlockTable1SteakStoves = "UNLOCK_TABLE_1_PATTY_STOVE_";
	public readonly static string upgradeTable1SaladTomato = "UPGRADE_TABLE_SALAD_TOMATO_";
	public readonly static string upgradeTable1SaladLettuce = "UPGRADE_TABLE_SALAD_LETTUCE_";
	public readonly static string upgradeTable1SauceRed = "UPGRADE_TABLE_1_SAUCE_RED_";
	public readonly static string upgradeTable1SauceBrown = "UPGRADE_TABLE_1_SAUCE_BROWN_";
	public readonly static string upgradeTable1JuicerMachine = "UPGRADE_TABLE_1_JUICER_MACHINE_";
	public readonly static string unlockTable1SteakPlates = "UNLOCK_TABLE_1_STEAK_PLATES_";

	/// <summary>
	/// A prefix like the ones above, so coin upgrade state can be held under one key per suffix.
	/// </summary>
	public readonly static string coinsUpgraded = "COINS_UPGRADED_";


	//AnimationStates
	public readonly static string customerState = "Customer State";

	/// <summary>
	/// Five customer animation states numbered 0 to 4 without gaps; code compares the integers, not
	/// the names, so a new state needs the next free value, 5. The state name above contains a
	/// space, and it must be written exactly that way wherever it is used.
	/// </summary>
	public readonly static int moveAnimCustomer = 0;
	public readonly static int hyAnimCustomer = 1;
	public readonly static int normalAnimCustomer = 2;
	public readonly static int smileAnimCustomer = 3;
	public readonly static int angryAnimCustomer = 4;


	/// <summary>
	/// Unlike the per-item price prefixes it has no trailing underscore, so it names one stored
	/// value.
	/// </summary>
	public readonly static string priceOfCupCake = "PRICE_OF_CUP_CAKE";
}

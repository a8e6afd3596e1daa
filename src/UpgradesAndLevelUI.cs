/*
 * The level screen's money texts read their totals from GameEconomy and PlayerPrefs.
 * showTargetScreen copies the chosen Level's targets into PlayerPrefs, and Table.Awake reads them
 * when the kitchen loads. The upgrade dialogue keeps the item last clicked in clickedItem, and
 * both buy methods act on it, so clickOnItemForUpgrade must run before either. A purchase that can
 * be paid ends in upgradeClickedItem, which refreshes the texts and asks levelAndUpgradeManager to
 * update every item's status.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The texts, the target screen and the dialogues of the level screen.
/// </summary>
public class UpgradesAndLevelUI : MonoBehaviour
{
    [Header("Managers")]
    public LevelAndUpgradeManager levelAndUpgradeManager;

    [Header("Texts")]
    public Text coinsText;
    public Text gemsText;
    public Text keysText;

    [Header("Target Screen")]
    public GameObject targetScreen;
    public Text targetLevelText;
    public Text targetCustomersText;
    public Text targetTimeText;

    [Header("Dialogues")]
    public GameObject messageDialogue;
    public Text messageText;
    public GameObject shopDialogue;
    public GameObject removeAdsButton;

    [Header("Upgrade Dialogue")]
    public GameObject upgradeDialogue;
    public Text upgradeNameText;
    public Text upgradeCoinsText;
    public Text upgradeGemsText;
    public Text advantageText;
    public Text quantityText;
    public Text upgradeMessageText;
    /// <summary>
    /// Null until the first item is clicked.
    /// </summary>
    private UpgradeItems clickedItem;

    public void showCoins()
    {
        coinsText.text = GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME.ToString();
    }

    public void showGems()
    {
        gemsText.text = GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME.ToString();
    }

    public void updateKeys()
    {
        // Keys are read straight from PlayerPrefs and show 0 when never saved.
        keysText.text = PlayerPrefs.GetInt(GameConstants.keyGot, 0).ToString();
    }

    /// <summary>
    /// The button goes only once ads are bought.
    /// </summary>
    public void offButtonOfRemoveAds()
    {
        if (PlayerPrefs.GetInt(GameConstants.isRemoveAds, 0) == 1)
        {
            removeAdsButton.SetActive(false);
        }
    }

    /// <summary>
    /// With isLevel true, requiredKeys holds a level number. Level.OnPointerClick passes
    /// levelNumber - 1, so clicking locked level 5 shows "Complete Level 4 to unlock!".
    /// </summary>
    public void ShowWhyLevelCantOpen(int requiredKeys, bool isLevel)
    {
        if (isLevel)
        {
            showMessage("Complete Level " + requiredKeys + " to unlock!");
        }
        else
        {
            showMessage("Collect " + requiredKeys + " keys to unlock!");
        }
    }

    public void ShowWhyLevelCantOpenAssetBundle()
    {
        showMessage("This level is still downloading. Try again soon!");
    }

    public void showNoJobAvailableDialogue()
    {
        showMessage("No job available right now. Come back later!");
    }

    public void showEnergyLowMsg()
    {
        showMessage("Not enough energy to play!");
    }

    private void showMessage(string message)
    {
        messageText.text = message;
        messageDialogue.SetActive(true);
    }

    public void openShopDialogue()
    {
        shopDialogue.SetActive(true);
    }

    /// <summary>
    /// Shows the selected level and saves its targets for the kitchen. There is no screen past the
    /// last level.
    /// </summary>
    public void showTargetScreen()
    {
        Level[] levels = levelAndUpgradeManager.levelManager.level;
        // The number is 1-based. Table.endLevel saves levelNumber + 1 after a win, so after the
        // last level the number exceeds levels.Length. The method then returns without changing
        // the saved targets.
        int selected = PlayerPrefs.GetInt(GameConstants.selectedLevelNumber, 1);
        if (selected > levels.Length)
        {
            return;
        }
        // For example, level 3 reads levels[2]. A saved number below 1 would index outside the
        // array.
        Level level = levels[selected - 1];
        // These three keys are what Table.Awake loads as the kitchen's targets, so they must be
        // saved before the kitchen scene starts.
        PlayerPrefs.SetInt(GameConstants.selectedLevelTargetCustomers, level.targetCustomers);
        PlayerPrefs.SetInt(GameConstants.selectedLevelTotalCustomers, level.totalCustomers);
        PlayerPrefs.SetInt(GameConstants.selectedLevelTimeOfCustomer, level.timeOfCustomer);
        targetLevelText.text = "Level " + selected;
        targetCustomersText.text = "Serve " + level.targetCustomers + " of " + level.totalCustomers + " customers";
        targetTimeText.text = level.timeOfCustomer + " seconds a customer";
        targetScreen.SetActive(true);
    }

    public void hideTargetScreen()
    {
        targetScreen.SetActive(false);
    }

    public void clickOnItemForUpgrade(GameObject upgradedItem)
    {
        clickedItem = upgradedItem.GetComponent<UpgradeItems>();
        upgradeNameText.text = clickedItem.nameOfItem + " stage " + clickedItem.unlockedNumber;
        upgradeCoinsText.text = clickedItem.priceOfUpgrade.ToString();
        upgradeGemsText.text = clickedItem.requiredGems.ToString();
        advantageText.text = clickedItem.advantageFrom + " -> " + clickedItem.advantageTo;
        quantityText.text = clickedItem.quantityFrom + " -> " + clickedItem.quantityTo;
        upgradeMessageText.text = string.Empty;
        upgradeDialogue.SetActive(true);
    }

    public void buyUpgradeWithCoins()
    {
        // For example, with a price of 120 and 100 coins, missingCoins is 20. The player sees
        // "Need 20 more coins" and nothing is spent. At zero or below, the purchase goes ahead.
        int missingCoins = clickedItem.priceOfUpgrade - GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME;
        if (missingCoins > 0)
        {
            upgradeMessageText.text = "Need " + missingCoins + " more coins";
            return;
        }
        GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME -= clickedItem.priceOfUpgrade;
        upgradeClickedItem();
    }

    public void buyUpgradeWithGems()
    {
        int missingGems = clickedItem.requiredGems - GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME;
        if (missingGems > 0)
        {
            upgradeMessageText.text = "Need " + missingGems + " more gems";
            return;
        }
        // Gems are spent through GameEconomy's subtract method, while coins are spent by assigning
        // the property.
        GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(clickedItem.requiredGems);
        upgradeClickedItem();
    }

    /// <summary>
    /// This runs only after one of the buy methods has taken the payment.
    /// </summary>
    private void upgradeClickedItem()
    {
        SoundManager._instance.upgradeItemSound(1);
        clickedItem.upgradeClickedItem();
        upgradeDialogue.SetActive(false);
        // The texts are refreshed after the payment and the upgrade, so they show the totals that
        // remain.
        showCoins();
        showGems();
        levelAndUpgradeManager.upgradeAllITemStatus();
    }
}

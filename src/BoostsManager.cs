using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The dialogues of the boosts on the target screen: why a boost is locked, and buying one that
/// is out of stock with gems.
/// </summary>
public class BoostsManager : MonoBehaviour
{
    [Header("Managers")]
    public LevelAndUpgradeManager levelAndUpgradeManager;

    [Header("Dialogues")]
    public GameObject informationDialogue;
    public Text informationText;
    public GameObject buyDialogue;
    public Text buyText;
    public GameObject buyButton;
    public GameObject shopButton;
    private Boosts clickedBoost;
    private int priceOfClickedBoost;

    public void showInformation(string information)
    {
        informationText.text = information;
        informationDialogue.SetActive(true);
    }

    /// <summary>
    /// The first try of a boost costs no gems.
    /// </summary>
    public void clickOnBoosts(GameObject boost, bool isFirstTry)
    {
        clickedBoost = boost.GetComponent<Boosts>();
        priceOfClickedBoost = isFirstTry ? 0 : clickedBoost.priceOfBoost;
        int missingGems = priceOfClickedBoost - GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME;
        if (missingGems > 0)
        {
            buyText.text = clickedBoost.textForStatemt + "\nOut of Gems! Need " + missingGems;
        }
        else
        {
            buyText.text = clickedBoost.textForStatemt + "\nBuy for " + priceOfClickedBoost + " gems";
        }
        buyButton.SetActive(missingGems <= 0);
        shopButton.SetActive(missingGems > 0);
        buyDialogue.SetActive(true);
    }

    public void buyBoost()
    {
        GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(priceOfClickedBoost);
        levelAndUpgradeManager.showGems();
        buyDialogue.SetActive(false);
        clickedBoost.isFirstTry = false;
        // Turning the boost off puts the bought one in stock; turning it on uses it.
        clickedBoost.unBoostItem();
        clickedBoost.boostItem();
    }

    public void openShop()
    {
        buyDialogue.SetActive(false);
        levelAndUpgradeManager.openShopDialogue();
    }
}

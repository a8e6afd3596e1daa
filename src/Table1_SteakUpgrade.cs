/*
 * Drives one upgrade button for the table 1 steak. A stored tier count of 0, 1 or 2 picks the
 * cost, the before/after price preview and the sprites shown. Start wires the button and refreshes
 * the display. Clicks go through the base clickOnUpgrade to the manager, and upgradeClickedItem
 * saves the next tier, raises the steak price and refreshes again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_SteakUpgrade : Table1_Upgrades
{
    /// <summary>
    /// Indexed by tier minus one, like upgradeImages, so it needs at least three entries.
    /// </summary>
    public Sprite[] upgradeOrderImages;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
        // A negative stored level shows the locked box and hides the price.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 0)
        {
            unlockLevelNumber = 0;
            priceInfo.SetActive(false);
            GetComponent<Image>().sprite = boxImage;
            GetComponent<Image>().SetNativeSize();
            isUnlocked = false;
        }
        else
        {
            isUnlocked = true;

            if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1Steak) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 600;
                // Integer division gives 600 / 15 = 40 gems here, and 1000 / 15 = 66 in the next
                // tier.
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK + 2;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);

            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1Steak) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 1000;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK;
                advantageTo = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK + 2;
                quantityFrom = 1;
                quantityTo = 1;
                effectFactor = 2;
                changeStatusOfUpgradeItem(false);

            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1Steak) == 2)
            {
                // Stored tier 2 is the last, so no price is set and the item is marked complete.
                // Any other stored value matches no branch and leaves the fields as they were.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);

            }
        }
    }

    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            // Tier 1 shows sprite 0 and tier 3 shows sprite 2.
            transform.GetComponent<Image>().sprite = upgradeImages[unlockedNumber - 1];
            ProductsGame.instance.table1SteakSprite = upgradeOrderImages[unlockedNumber - 1];
            if (status)
            {
                priceInfo.SetActive(false);
                finishUpgradeImage.gameObject.SetActive(true);
                coinsInfoText.gameObject.SetActive(false);
                GetComponent<Button>().enabled = false;
                isUpgradedComplete = true;
            }
            else
            {
                priceInfo.SetActive(true);
                finishUpgradeImage.gameObject.SetActive(false);
                coinsInfoText.gameObject.SetActive(true);
                coinsInfoText.text = priceOfUpgrade.ToString();
                isUpgradedComplete = false;
            }
            GetComponent<Image>().SetNativeSize();
            upgradeItemsManager.recommendOption(this);
        }
    }

    public override void upgradeClickedItem()
    {
        // This is saved before the refresh because the refresh reads it. Buying tier 1 stores 1,
        // so the refresh then offers tier 2 at 1000 coins.
        GameEconomy.instance.setPreffrenceValue(GameConstants.upgradeTable1Steak, unlockedNumber);
        // Each purchase adds effectFactor, which is 2, to the steak price.
        GameEconomy.instance.PRICE_OF_TABLE_1_STEAK += effectFactor;
        updateStatusOfUpgrade();
        upgradeItemsManager.loadSprites();
    }
}

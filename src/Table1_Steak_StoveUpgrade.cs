/*
 * Drives the upgrade button for the table 1 steak stoves, using the same stored-tier pattern as
 * the steak upgrade. A count of 0 or 1 offers the next stove at 550 or 900 coins, and 2 marks the
 * item complete. Each purchase shortens the cooking timer by one and lengthens the burning timer
 * by three, then refreshes from the saved tier.
 */
using UnityEngine;
using UnityEngine.UI;

public class Table1_Steak_StoveUpgrade : Table1_Upgrades
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(clickOnUpgrade);
        updateStatusOfUpgrade();
    }

    public override void updateStatusOfUpgrade()
    {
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

            // quantityFrom/To preview the stove count going from 1 to 2 and then 2 to 3, while
            // advantageFrom/To preview the cooking timer dropping by one.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable1SteakStoves) == 0)
            {
                unlockedNumber = 1;
                priceOfUpgrade = 550;
                // Integer division gives 550 / 15 = 36 gems, and 900 / 15 = 60 in the next tier.
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE;
                advantageTo = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE - 1;
                effectFactor = 1;
                quantityFrom = 1;
                quantityTo = 2;
                changeStatusOfUpgradeItem(false);

            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable1SteakStoves) == 1)
            {
                unlockedNumber = 2;
                priceOfUpgrade = 900;
                requiredGems = priceOfUpgrade / 15;
                advantageFrom = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE;
                advantageTo = GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE - 1;
                effectFactor = 1;
                quantityFrom = 2;
                quantityTo = 3;
                changeStatusOfUpgradeItem(false);

            }
            else if (GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable1SteakStoves) == 2)
            {
                // Tier 3 sets no price, and changeStatusOfUpgradeItem(true) hides the pricing and
                // disables the button.
                unlockedNumber = 3;
                changeStatusOfUpgradeItem(true);

            }
        }
    }
    void changeStatusOfUpgradeItem(bool status)
    {
        if (isUnlocked)
        {
            // Indexed by tier minus one, so upgradeImages needs three sprites.
            transform.GetComponent<Image>().sprite = upgradeImages[unlockedNumber - 1];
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
            // Passes this item to the manager's recommendOption after each unlocked refresh,
            // whether it is priced or complete.
            upgradeItemsManager.recommendOption(this);
        }
    }

    public override void upgradeClickedItem()
    {
        // Must run before updateStatusOfUpgrade, which reads this saved tier to choose the next
        // offer.
        GameEconomy.instance.setPreffrenceValue(GameConstants.unlockTable1SteakStoves, unlockedNumber);
        GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE -= effectFactor;
        // With effectFactor at 1, cooking time drops by 1 and burning time rises by 3.
        GameEconomy.instance.TIMER_OF_BURNING_TABLE_1_PATTY_STOVE += (effectFactor + 2);
        updateStatusOfUpgrade();
    }
}

using System;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeItemsManager : MonoBehaviour
{
    [Header("Managers")]
    public LevelAndUpgradeManager levelAndUpgradeManager;

    [Header("Scripts")]
    public UpgradeItems[] upgradeItems;

    [Header("UI")]
    // One mark for each upgrade item, in the same order.
    public GameObject[] recommendMarks;
    // The images of this screen that show the steak as customers order it.
    public Image[] steakImages;

    public void clickOnItemForUpgrade(GameObject upgradedItem)
    {
        levelAndUpgradeManager.clickOnItemForUpgrade(upgradedItem);
    }

    /// <summary>
    /// Marks the item while the player has the coins for its next stage.
    /// </summary>
    public void recommendOption(UpgradeItems item)
    {
        bool canAfford = !item.isUpgradedComplete && GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME >= item.priceOfUpgrade;
        recommendMarks[Array.IndexOf(upgradeItems, item)].SetActive(canAfford);
    }

    public bool isAnyRecomendationAvailabe()
    {
        return Array.Exists(recommendMarks, mark => mark.activeSelf);
    }

    public bool checkIsAllItemsUpgraded()
    {
        return Array.TrueForAll(upgradeItems, item => item.isUpgradedComplete);
    }

    public void upgradeAllITemStatus()
    {
        foreach (UpgradeItems item in upgradeItems)
        {
            item.updateStatusOfUpgrade();
        }
    }

    public void loadSprites()
    {
        foreach (Image image in steakImages)
        {
            image.sprite = ProductsGame.instance.table1SteakSprite;
        }
    }
}

/*
 * Holds the shared fields and click handling for an upgrade button. Subclasses fill the price,
 * tier and preview fields in updateStatusOfUpgrade. clickOnUpgrade plays a sound and hands this
 * object to the manager, and upgradeClickedItem applies the purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeItems : MonoBehaviour
{
    [Header("Managers")]
    public UpgradeItemsManager upgradeItemsManager;

    [Header("UI Stuff")]
    public Sprite boxImage;
    public Sprite[] upgradeImages;
    public Sprite[] advantageImage;
    public Sprite[] quantityImage;
    public Image finishUpgradeImage;
    public GameObject priceInfo;
    public Text coinsInfoText;

    [Header("Other Variables")]
    public int priceOfUpgrade;
    /// <summary>
    /// Subclasses set this to priceOfUpgrade / 15, rounded down.
    /// </summary>
    public int requiredGems;
    public int tableNumber;
    public int unlockedNumber;
    public int quantityFrom;
    public int quantityTo;
    public int advantageFrom;
    public int advantageTo;
    public int effectFactor;
    public int unlockLevelNumber;
    public bool isUpgradedComplete;
    public bool isUnlocked;
    public string nameOfItem;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public virtual void updateStatusOfUpgrade()
    {
        
    }

    /// <summary>
    /// Subclasses register this on their Button in Start.
    /// </summary>
    public void clickOnUpgrade()
    {
        SoundManager._instance.buttonSound(1f);
        upgradeItemsManager.clickOnItemForUpgrade(gameObject);
    }

    public virtual void upgradeClickedItem()
    {

    }

}

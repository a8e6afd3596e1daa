using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// A kitchen table. It starts itself for the level chosen on the level screen, sends the level's
/// customers with orders drawn from the products that this kitchen has, and after the level's
/// total customers ends the level and goes back to the level screen.
/// </summary>
public class Table : MonoBehaviour
{
    [Header("Managers")]
    public CustomerManager customerManager;
    public PlateManager plateManager;
    public ItemManager itemManager;
    public MakerManager makerManager;
    public ReadyToServeItemHolderManager readyToServeItemHolderManager;
    public Dustbin dustbin;

    [Header("Stoves")]
    // Stove i is there from stove upgrade stage i on.
    public GameObject[] stoves;

    [Header("Unlocks")]
    // unlockItems[i] is unlocked from level unlockLevels[i] on.
    public GameObject[] unlockItems;
    public int[] unlockLevels;

    [Header("UI")]
    public Text coinsText;
    public Text gemsText;
    public Text targetText;
    public Text sideTargetText;
    public Text levelEndText;

    [Header("Other Variables")]
    public string levelSceneName;
    public int levelNumber;
    public int customerCounter;
    public int targetLCustomerTime;
    private int targetCustomers;
    private int totalCustomers;
    private int happyCustomers;
    private int coinsEarned;
    private int comboCoins;
    private float lastServeTime = -10;
    private bool isDoubleCoins;

    void Awake()
    {
        levelNumber = PlayerPrefs.GetInt(GameConstants.selectedLevelNumber, 1);
        targetCustomers = PlayerPrefs.GetInt(GameConstants.selectedLevelTargetCustomers, 0);
        totalCustomers = PlayerPrefs.GetInt(GameConstants.selectedLevelTotalCustomers, 0);
        targetLCustomerTime = PlayerPrefs.GetInt(GameConstants.selectedLevelTimeOfCustomer, 0);
    }

    /// <summary>
    /// Playing a level spends one energy. The boosts turned on before playing take effect here.
    /// </summary>
    void Start()
    {
        GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME -= 1;
        for (int i = 0; i < unlockItems.Length; i++)
        {
            if (levelNumber >= unlockLevels[i])
            {
                PlayerPrefs.SetInt(GameConstants.unlockItemsStatus + unlockItems[i].name, 1);
            }
        }
        itemManager.upgradeItems();
        plateManager.upgradePlates();
        makerManager.upgradeMakers();
        readyToServeItemHolderManager.upgradeHolders();
        for (int i = 0; i < stoves.Length; i++)
        {
            stoves[i].SetActive(i <= GameEconomy.instance.getPreffrenceValue(GameConstants.unlockTable1SteakStoves));
        }
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.instantCooking) == 1)
        {
            itemManager.activeInstantCooking();
            makerManager.activeInstantMaking();
        }
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.noAngryCustomer) == 1)
        {
            customerManager.activeHappyCustomerPowerUp();
        }
        isDoubleCoins = GameEconomy.instance.getPreffrenceValue(GameConstants.doubleCoins) == 1;
        customerManager.setTotalTimeOfCustomer(targetLCustomerTime);
        coinsText.text = "0";
        showGems();
        if (levelNumber == 1)
        {
            sendIDForTutorial("T1_A0");
        }
        StartCoroutine(sendFirstCustomers());
    }

    /// <summary>
    /// One customer for each stay position, two seconds apart; after that each customer who
    /// leaves makes room for the next.
    /// </summary>
    private IEnumerator sendFirstCustomers()
    {
        for (int i = 0; i < customerManager.customerStayPosition.Length && customerCounter < totalCustomers; i++)
        {
            sendNextCustomer();
            yield return new WaitForSeconds(2);
        }
    }

    public void sendNextCustomer()
    {
        if (customerCounter < totalCustomers)
        {
            customerCounter++;
            customerManager.sendCustomerWithOrder(ordersForCustomer(), 0);
        }
        else if (customerManager.customerOnTableList.Count == 0)
        {
            StartCoroutine(endLevel());
        }
        showTarget();
    }

    private List<string> ordersForCustomer()
    {
        List<string> products = productsOfKitchen();
        List<string> orders = new List<string>();
        int numberOfOrders = Random.Range(1, customerManager.customer[0].orders.Length + 1);
        for (int i = 0; i < numberOfOrders; i++)
        {
            orders.Add(products[Random.Range(0, products.Count)]);
        }
        return orders;
    }

    /// <summary>
    /// The steak, with each salad that is unlocked, alone or with the sauce that goes with it,
    /// and the juice when the juicer is there.
    /// </summary>
    private List<string> productsOfKitchen()
    {
        string steak = GameConstants.table1Steak;
        List<string> products = new List<string> { steak };
        if (isItemOpen<Table1_Salad_Lettuce>())
        {
            products.Add(steak + GameConstants.table1Cucumber);
            if (isItemOpen<Table1_Sauce_Brown>())
            {
                products.Add(steak + GameConstants.table1Cucumber + GameConstants.table1BrownSauce);
            }
        }
        if (isItemOpen<Table1_Salad_Tomato>())
        {
            products.Add(steak + GameConstants.table1Tomato);
            if (isItemOpen<Table1_Sauce_Red>())
            {
                products.Add(steak + GameConstants.table1Tomato + GameConstants.table1RedSauce);
            }
        }
        if (System.Array.Exists(makerManager.makers, maker => maker.gameObject.activeSelf))
        {
            products.Add(GameConstants.table1Juice);
        }
        return products;
    }

    private bool isItemOpen<T>()
    {
        return System.Array.Exists(itemManager.items, item => item is T && item.gameObject.activeSelf);
    }

    /// <summary>
    /// Called as a customer leaves. Double coins doubles what the customer pays.
    /// </summary>
    public void getAndSetTargetesThing(int rewardOfItems, int dishesServed, bool isAngery)
    {
        coinsEarned += isDoubleCoins ? rewardOfItems * 2 : rewardOfItems;
        if (!isAngery)
        {
            happyCustomers++;
        }
        coinsText.text = (coinsEarned + comboCoins).ToString();
    }

    /// <summary>
    /// A serve within three seconds of the one before it earns its price again as combo coins.
    /// </summary>
    public void adComboCoins(int coins)
    {
        if (Time.time - lastServeTime <= 3)
        {
            comboCoins += coins;
            coinsText.text = (coinsEarned + comboCoins).ToString();
        }
        lastServeTime = Time.time;
    }

    private void showTarget()
    {
        targetText.text = "Happy " + happyCustomers + "/" + targetCustomers + "  Customer " + customerCounter + "/" + totalCustomers;
    }

    /// <summary>
    /// The coins earned join the saved total. Reaching the target raises the saved level and asks
    /// the level screen for the next level's target screen.
    /// </summary>
    private IEnumerator endLevel()
    {
        int coins = coinsEarned + comboCoins;
        GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME += coins;
        if (happyCustomers >= targetCustomers)
        {
            if (levelNumber > GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber))
            {
                GameEconomy.instance.setPreffrenceValue(GameConstants.levelNumber, levelNumber);
            }
            PlayerPrefs.SetInt(GameConstants.selectedLevelNumber, levelNumber + 1);
            PlayerPrefs.SetInt(GameConstants.shouldTargetScreenOn, 1);
            levelEndText.text = "Level complete! +" + coins + " coins";
        }
        else
        {
            levelEndText.text = "Level failed! +" + coins + " coins";
        }
        levelEndText.gameObject.SetActive(true);
        yield return new WaitForSeconds(3);
        SceneManager.LoadSceneAsync(levelSceneName);
    }

    public void setSideTargetStatus(int number)
    {
        sideTargetText.text = "Failed: " + GameConstants.sideTargetText[number];
    }

    /// <summary>
    /// Puts the meat on the first free stove there is, or throws it away when there is none.
    /// </summary>
    public void assignMeatToStove(GameObject item)
    {
        foreach (GameObject stove in stoves)
        {
            if (stove.activeSelf && stove.transform.childCount == 0)
            {
                item.transform.SetParent(stove.transform);
                item.transform.position = stove.transform.position;
                if (levelNumber == 1)
                {
                    PlayerPrefs.SetInt(GameConstants.table1SteakToturial, 1);
                    sendIDForTutorial("T1_A1");
                }
                return;
            }
        }
        Destroy(item);
    }

    public void placeMeatInPLate(GameObject meat)
    {
        plateManager.placeCookingItemInPlate(meat);
    }

    public void placeItemsInPlate(GameObject item)
    {
        plateManager.adAdOn(item);
    }

    public void trashItem(GameObject item)
    {
        dustbin.trashItem(item);
    }

    public void clickedOnItemForServing(GameObject item)
    {
        Tutorial.instance.offTutorial();
        customerManager.clickedOnItem(item);
    }

    public void sendReadyToServeItemOnPosition(GameObject item)
    {
        readyToServeItemHolderManager.sendReadyToServeItemOnPosition(item);
    }

    public void serveReadyItems()
    {
        plateManager.serveReadyItems();
    }

    public void showGems()
    {
        gemsText.text = GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME.ToString();
    }

    public void sendIDForTutorial(string id)
    {
        Tutorial.instance.sendIDForTutorial(id);
    }
}

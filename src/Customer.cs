using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// A customer walks to its stay position and shows its orders, then waits while its time runs
/// down. It leaves happy when every order is served, or angry when the time is up.
/// </summary>
public class Customer : MonoBehaviour
{
    [Header("Managers")]
    public CustomerManager customerManager;

    [Header("Orders")]
    // One slot for each order. A slot's children are named by the parts of a product id
    // (GameConstants.table1Steak and the others) and show the parts that its order has.
    public GameObject[] orders;
    public List<string> orderID = new List<string>();

    [Header("UI")]
    public Image timeBar;

    [Header("Other Variables")]
    public bool isSent;
    public bool isWaiting;
    public bool noAngryMode;
    public int rewardOfItems;
    public float timeOfCustomer;
    public CustomerStayPosition customerStayPosition;
    private int totalTime;
    private int dishesServed;
    private bool isAutoServeActive;
    private Vector3 entryPosition;

    void Start()
    {
        entryPosition = transform.position;
    }

    public void setTimeOfCustomer(int time)
    {
        totalTime = time;
    }

    public void sendCustomerWithOrder(List<string> orderIDs, int isThumbsUpTarget)
    {
        orderID = new List<string>(orderIDs);
        timeOfCustomer = totalTime;
        timeBar.fillAmount = 1;
        for (int i = 0; i < orders.Length; i++)
        {
            orders[i].SetActive(i < orderID.Count);
            for (int j = 0; j < orders[i].transform.childCount; j++)
            {
                GameObject part = orders[i].transform.GetChild(j).gameObject;
                part.SetActive(i < orderID.Count && orderID[i].Contains(part.name));
                if (part.name == GameConstants.table1Steak)
                {
                    part.GetComponent<Image>().sprite = ProductsGame.instance.table1SteakSprite;
                }
            }
        }
        setState(GameConstants.moveAnimCustomer);
        transform.DOMove(customerStayPosition.transform.position, 1f).OnComplete(() =>
        {
            isWaiting = true;
            setState(GameConstants.normalAnimCustomer);
        });
    }

    /// <summary>
    /// With auto-serve on, a waiting customer takes the ready plates that it ordered. The time
    /// does not run down in no-angry mode; in its last third the customer hurries.
    /// </summary>
    void Update()
    {
        if (!isWaiting)
        {
            return;
        }
        if (isAutoServeActive)
        {
            customerManager.serveReadyItems();
        }
        if (noAngryMode)
        {
            return;
        }
        timeOfCustomer -= Time.deltaTime;
        timeBar.fillAmount = timeOfCustomer / totalTime;
        if (timeOfCustomer <= 0)
        {
            customerManager.customerIsAngry(1);
            leave(GameConstants.angryAnimCustomer);
        }
        else if (timeOfCustomer < totalTime / 3f)
        {
            setState(GameConstants.hyAnimCustomer);
        }
    }

    public void getDishesAndSet()
    {
        dishesServed++;
    }

    public void gotFood()
    {
        if (isWaiting && orderID.TrueForAll(id => id == "Order Served"))
        {
            leave(GameConstants.smileAnimCustomer);
        }
    }

    private void leave(int state)
    {
        isWaiting = false;
        setState(state);
        customerManager.getAndSetTargetesThing(rewardOfItems, dishesServed, state == GameConstants.angryAnimCustomer);
        transform.DOMove(entryPosition, 1f).OnComplete(() =>
        {
            customerManager.removecustomerFromList(this);
            resetCustomer();
            customerManager.sendNextCustomer();
        });
    }

    /// <summary>
    /// The cupcake flies to the customer, whose time starts again in full.
    /// </summary>
    public void giveCupCakeToCustomer(GameObject cupCake)
    {
        cupCake.transform.DOMove(transform.position, 0.4f).OnComplete(() =>
        {
            Destroy(cupCake);
            timeOfCustomer = totalTime;
            setState(GameConstants.smileAnimCustomer);
        });
    }

    public void resetCustomer()
    {
        isSent = false;
        isWaiting = false;
        rewardOfItems = 0;
        dishesServed = 0;
        orderID.Clear();
        if (customerStayPosition != null)
        {
            customerStayPosition.isOccupied = false;
            customerStayPosition.customerHoldingSpace = null;
        }
        foreach (GameObject order in orders)
        {
            order.SetActive(false);
        }
        transform.position = entryPosition;
    }

    public void autoServePowerUpisActive()
    {
        isAutoServeActive = true;
    }

    private void setState(int state)
    {
        GetComponent<Animator>().SetInteger(GameConstants.customerState, state);
    }
}

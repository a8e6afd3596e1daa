/*
 * Coordinates the customers of a table: it hands out orders to idle customers, seats them at free
 * stay positions, matches clicked items against waiting customers' orders, and animates served
 * items into place. customerOnTableList holds the seated customers and is the list that
 * clickedOnItem, isAnyCustomerWaiting and giveCupCakeToCustomer index. sendCustomerWithOrder adds
 * to it, and removecustomerFromList and resetCustomer take customers out. Most other methods pass
 * calls on to the Table or apply a power-up to every customer in the customer array.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;


public class CustomerManager : MonoBehaviour
{
    [Header("Managers")]
    public Table table;
    public Coroutine positionCoroutine;

    [Header("Scripst")]
    public CustomerStayPosition[] customerStayPosition;
    public Customer[] customer;

    public int angryCustomerCounter;

    /// <summary>
    /// Customers currently seated at a stay position, in the order they were seated; indices
    /// returned by isAnyCustomerWaiting refer to this list.
    /// </summary>
    public List<Customer> customerOnTableList = new List<Customer>();

    void Start()
    {

    }
    /// <summary>
    /// Scans waiting customers in seating order, and each one's order IDs in order, serving the
    /// first order whose ID equals the clicked item's product ID; one item therefore fills at most
    /// one order.
    /// </summary>
    public void clickedOnItem(GameObject clickedItem)
    {
        for (int i = 0; i < customerOnTableList.Count; i++)
        {
            if (customerOnTableList[i].isWaiting)
            {
                for (int j = 0; j < customerOnTableList[i].orderID.Count; j++)
                {
                    if (clickedItem.GetComponent<OrderServingScript>().idOfProduct.Equals(customerOnTableList[i].orderID[j]))
                    {
                        SoundManager._instance.itemThrowSound();
                        clickedItem.GetComponent<OrderServingScript>().isSentToCustomer = true;
                        // Overwriting the ID keeps a served order from matching a later item with
                        // the same product ID.
                        customerOnTableList[i].orderID[j] = "Order Served";
                        clickedItem.GetComponent<OrderServingScript>().resetProductID();
                        serveItem(customerOnTableList[i], j, clickedItem);

                        return;
                    }
                }
            }
        }

        // Reached only when no waiting customer ordered the item; a plate then counts the click
        // toward its double tap instead.
        if (clickedItem.GetComponent<Plate>()!=null)
        {
            clickedItem.GetComponent<Plate>().increaseDoubleTapCounter();
        }
    }
    public void setTotalTimeOfCustomer(int targetLCustomerTime)
    {
        for (int i = 0; i < customer.Length; i++)
        {
            customer[i].setTimeOfCustomer(targetLCustomerTime);
        }
    }

    /// <summary>
    /// Shrinks the item to 0.3 scale over 0.2 seconds while moving it to the customer's order slot
    /// over 0.4 seconds; everything after arrival runs in the tween's completion callback.
    /// </summary>
    private void serveItem(Customer customer, int orderNumber, GameObject item)
    {
        item.transform.DOScale(new Vector3(0.3f, 0.3f, 0.3f), 0.2f);

        if (item.transform != null)
        {
            item.transform.DOMove(customer.orders[orderNumber].transform.position, 0.4f, false).OnComplete(() =>
            {
                SoundManager._instance.orderServeSound();
                // Hides the order slot and each of its children so the served order no longer
                // shows.
                customer.orders[orderNumber].SetActive(false);
                for (int i = 0; i < customer.orders[orderNumber].transform.childCount; i++)
                {
                    customer.orders[orderNumber].transform.GetChild(i).gameObject.SetActive(false);
                }
                SoundManager._instance.itemRecieveSound();
                // The serving item's price adds to the customer's running reward and is also
                // passed to the table as combo coins.
                customer.rewardOfItems = customer.rewardOfItems + item.GetComponent<OrderServingScript>().priceOfServingItem;
                customer.getDishesAndSet();
                customer.gotFood();
                table.adComboCoins(item.GetComponent<OrderServingScript>().priceOfServingItem);
                item.GetComponent<OrderServingScript>().onServingAction();
            });
        }
    }
    public void sendNextCustomer()
    {
        table.sendNextCustomer();
    }
    /// <summary>
    /// Picks the first customer in the array not yet sent, then seats it at the first unoccupied
    /// stay position and hands it the order; when every customer has already been sent, the table's
    /// customer counter is decremented instead.
    /// </summary>
    public void sendCustomerWithOrder(List<string> orderIDs, int isThumbsUpTarget)
    {
        Customer chosenCustomer = null;
        for (int i = 0; i < customer.Length; i++)
        {
            if (!customer[i].isSent)
            {
                customer[i].isSent = true;
                chosenCustomer = customer[i];
                // On levels 1 and 21 the chosen customer is moved to the end of the array by
                // shifting the ones after it down one place. For example, with [A,B,C] and A
                // chosen, the array becomes [B,C,A]; with B chosen, [A,C,B].
                if (table.levelNumber== 1 || table.levelNumber==21)
                {
                    for (int a = i; a < customer.Length-1; a++)
                    {
                        if (customer[a] != null)
                        {
                            customer[a] = customer[a + 1];
                        }
                        
                    }
                    customer[customer.Length - 1] = chosenCustomer;
                }
                break;
            }
        }
        if (chosenCustomer != null)
        {
            
            // Seating links both ways: the position records the customer and the customer records
            // the position, and the customer joins customerOnTableList before it receives its
            // order.
            for (int i = 0; i < customerStayPosition.Length; i++)
            {
                if (!customerStayPosition[i].isOccupied)
                {
                    customerStayPosition[i].isOccupied = true;
                    customerStayPosition[i].customerHoldingSpace = chosenCustomer;
                    customerOnTableList.Add(chosenCustomer);
                    chosenCustomer.customerStayPosition = customerStayPosition[i];
                    chosenCustomer.sendCustomerWithOrder(orderIDs, isThumbsUpTarget);
                    break;
                }
            }
        }
        else
        {
            table.customerCounter--;
        }

    }

    /// <summary>
    /// Returns the index, within customerOnTableList, of the waiting customer with the lowest
    /// timeOfCustomer, or 10 when the list is empty or nobody is waiting. The search starts from
    /// the table's target time and compares with &gt;=, so ties go to the later customer: with a
    /// target of 10 and waiting customers at times 5, 3 and 3, index 2 is returned.
    /// </summary>
    public int isAnyCustomerWaiting()
    {
        float time = table.targetLCustomerTime;
        int number = 0;
        bool isCustomerInWaitState = false;

        if (customerOnTableList.Count > 0)
        {
            for (int i = 0; i < customerOnTableList.Count; i++)
            {
                if (customerOnTableList[i].isWaiting)
                {
                    if (time >= customerOnTableList[i].timeOfCustomer)
                    {
                        time = customerOnTableList[i].timeOfCustomer;
                        number = i;
                    }
                    isCustomerInWaitState = true;
                }
            }
            if (isCustomerInWaitState)
            {
                return number;
            }
            else
            {
                return 10;
            }
        }
        else
        {
            return 10;
        }

    }

    public void activeHappyCustomerPowerUp()
    {
        for (int i = 0; i < customer.Length; i++)
        {
            customer[i].noAngryMode = true;
        }
    }
    /// <summary>
    /// Expects a valid index into customerOnTableList, such as one returned by isAnyCustomerWaiting
    /// when a customer is waiting.
    /// </summary>
    public void giveCupCakeToCustomer(GameObject cupCake, int waitingCustomerNumber)
    {
        customerOnTableList[waitingCustomerNumber].giveCupCakeToCustomer(cupCake);
    }

    public void customerIsAngry(int sideTargetNumber)
    {
        table.setSideTargetStatus(sideTargetNumber);
    }

    public void getAndSetTargetesThing(int rewardOfItems, int dishesServed, bool isAngery)
    {
        table.getAndSetTargetesThing(rewardOfItems, dishesServed, isAngery);
    }
    public void removecustomerFromList(Customer customer)
    {
        customerOnTableList.Remove(customer);
    }

    /// <summary>
    /// Resets every customer in the array, then empties customerOnTableList so no customer stays
    /// seated.
    /// </summary>
    public void resetCustomer()
    {
        for (int i = 0; i < customer.Length; i++)
        {
            customer[i].resetCustomer();
        }
        customerOnTableList.Clear();
    }

    public void sendIDForTutorial(string id)
    {
        table.sendIDForTutorial(id);
    }

    public void autoServePowerUpisActive()
    {
        for (int i = 0; i < customer.Length; i++)
        {
            customer[i].autoServePowerUpisActive();
        }
    }

    public void serveReadyItems()
    {
        table.serveReadyItems();
    }
}

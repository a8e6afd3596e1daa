using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// A plate on the counter. Child 0 shows the main item and children 1 and 2 the add-ons. Its
/// product id is the names of what is on it in that order, and its price their sum.
/// </summary>
public class Plate : OrderServingScript
{
    [Header("Manager")]
    public PlateManager plateManager;

    [Header("Other Variables")]
    public bool isMainItemPlaced;
    public bool isLocked;
    private bool isAdOn1Placed;
    private bool isAdOn2Placed;
    private bool isAutoServeActive;
    private int doubleTapCounter;
    private Vector3 homePosition;

    public virtual void upgradeItems()
    {
        homePosition = transform.position;
        doFreePlates();
    }

    public virtual void placeMainItemInPlate(GameObject item)
    {
        isMainItemPlaced = true;
        putOnPlate(item, 0);
    }

    public virtual bool canAdOn1Added()
    {
        return isMainItemPlaced && !isAdOn1Placed && !isSentToCustomer;
    }

    public virtual bool canAdOn2Added()
    {
        return isMainItemPlaced && !isAdOn2Placed && !isSentToCustomer;
    }

    public virtual void adAdOn1(GameObject item)
    {
        isAdOn1Placed = true;
        putOnPlate(item, 1);
    }

    public virtual void adAdOn2(GameObject item)
    {
        isAdOn2Placed = true;
        putOnPlate(item, 2);
    }

    private void putOnPlate(GameObject item, int imageNumber)
    {
        Item placed = item.GetComponent<Item>();
        GameObject image = transform.GetChild(imageNumber).gameObject;
        image.GetComponent<Image>().sprite = placed.itemInPlateImage;
        image.SetActive(true);
        idOfProduct += placed.nameOfItem;
        priceOfServingItem += placed.priceOfItem;
        item.transform.SetParent(transform);
        item.transform.DOMove(transform.position, 0.3f).OnComplete(() =>
        {
            Destroy(item);
        });
    }

    /// <summary>
    /// Empties the plate and puts it back in its place.
    /// </summary>
    public virtual void doFreePlates()
    {
        isMainItemPlaced = false;
        isAdOn1Placed = false;
        isAdOn2Placed = false;
        isSentToCustomer = false;
        doubleTapCounter = 0;
        idOfProduct = string.Empty;
        priceOfServingItem = 0;
        for (int i = 0; i < 3; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        transform.position = homePosition;
        transform.localScale = new Vector3(1, 1, 1);
    }

    public override void onServingAction()
    {
        doFreePlates();
    }

    public virtual void autoServePowerUpisActive()
    {
        isAutoServeActive = true;
    }

    /// <summary>
    /// With auto-serve on, a plate that a waiting customer ordered goes to that customer.
    /// </summary>
    public virtual void serveReadyItems()
    {
        if (!isAutoServeActive || !isMainItemPlaced || isSentToCustomer)
        {
            return;
        }
        foreach (Customer customer in plateManager.table.customerManager.customerOnTableList)
        {
            if (customer.isWaiting && customer.orderID.Contains(idOfProduct))
            {
                plateManager.clickedOnPlate(gameObject);
                return;
            }
        }
    }

    /// <summary>
    /// A plate with food on it that nobody takes on the second tap goes into the dustbin.
    /// </summary>
    public virtual void increaseDoubleTapCounter()
    {
        if (!isMainItemPlaced || isSentToCustomer)
        {
            return;
        }
        doubleTapCounter++;
        if (doubleTapCounter == 2)
        {
            plateManager.itemIsInBin(3);
            plateManager.trashItem(gameObject);
        }
    }
}

using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// A table 1 holder. Clicked, it serves the item it holds, and it is free again once a customer
/// takes the item.
/// </summary>
public class Table1_ReadyToServeItemHolder : ReadyToServeItemHolder, IPointerClickHandler
{
    [Header("Manager")]
    public ReadyToServeItemHolderManager readyToServeItemHolderManager;

    [Header("Other Variables")]
    public bool isFree = true;
    public bool isLocked;
    private GameObject heldItem;

    public override void upgradeHolders()
    {
        gameObject.SetActive(!isLocked);
    }

    public void placeItemOnPosition(GameObject item)
    {
        isFree = false;
        heldItem = item;
        item.transform.SetParent(transform);
        item.transform.DOMove(transform.position, 0.2f);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isFree)
        {
            return;
        }
        readyToServeItemHolderManager.table.clickedOnItemForServing(heldItem);
        if (heldItem.GetComponent<OrderServingScript>().isSentToCustomer)
        {
            isFree = true;
            heldItem = null;
        }
    }
}

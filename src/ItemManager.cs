/*
 * Gives the table's items one entry point: upgrade and instant-cook requests are applied to every
 * item in the items array, while stove, plate, bin and trash requests are handed on to the Table.
 * All methods are virtual, so a derived manager can override any of them.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour
{
    [Header("Manager")]
    public Table table;

    [Header("Scripts")]
    public Item[] items;

    public virtual void upgradeItems()
    {

        for (int i = 0; i < items.Length; i++)
        {
            items[i].upgradeItems();
        }
    }
    public virtual void assignMeatToStove(GameObject item)
    {
        table.assignMeatToStove(item);
    }
    public virtual void placeMeatInPlate(GameObject meat)
    {
        table.placeMeatInPLate(meat);
    }
    public virtual void itemIsInBin(int number)
    {
        table.setSideTargetStatus(number);
    }

    /// <summary>
    /// Does the same as activeInstantCooking: both turn on instant cooking for each item.
    /// </summary>
    public virtual void instantCookPowerUp()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].activeInstantCooking();
        }
    }
    public virtual void activeInstantCooking()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].activeInstantCooking();
        }
    }
    public virtual void placeItemInPlate(GameObject item)
    {
        table.placeItemsInPlate(item);
    }
    public virtual void trashItem(GameObject item)
    {
        table.trashItem(item);
    }
}

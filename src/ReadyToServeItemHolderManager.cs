/*
 * Upgrades every ready-to-serve holder and places each finished item on the first holder that
 * carries the Table1 holder component, is free and is unlocked; when no holder qualifies, the item
 * is destroyed instead.
 */
using UnityEngine;

public class ReadyToServeItemHolderManager : MonoBehaviour
{
    [Header("Manager")]
    public Table table;

    [Header("Scripts")]
    public ReadyToServeItemHolder[] readyToServeHolder;
    public virtual void upgradeHolders()
    {
        for (int i = 0; i < readyToServeHolder.Length; i++)
        {
            readyToServeHolder[i].upgradeHolders();
        }
    }

    /// <summary>
    /// Holders are tried in array order, so earlier holders fill first.
    /// </summary>
    public virtual void sendReadyToServeItemOnPosition(GameObject readyToServeItem)
    {
        for (int i = 0; i < readyToServeHolder.Length; i++)
        {
            if (readyToServeHolder[i].GetComponent<Table1_ReadyToServeItemHolder>()!=null)
                if (readyToServeHolder[i].GetComponent<Table1_ReadyToServeItemHolder>().isFree && !readyToServeHolder[i].GetComponent<Table1_ReadyToServeItemHolder>().isLocked)
                {
                    readyToServeHolder[i].GetComponent<Table1_ReadyToServeItemHolder>().placeItemOnPosition(readyToServeItem);
                    return;
                }
        }
        Destroy(readyToServeItem);
    }
}

/*
 * Applies upgrades and the instant-making flag to every maker in the makers array, and passes
 * finished items to the Table to be placed on a serving position.
 */
using UnityEngine;

public class MakerManager : MonoBehaviour
{
    [Header("Table")]
    public Table table;

    [Header("Scripts")]
    public Maker[] makers;
    public virtual void upgradeMakers()
    {
        foreach (Maker maker in makers)
        {
            maker.upgradeItem();
        }
    }

    public void activeInstantMaking()
    {
        for (int i = 0; i < makers.Length; i++)
        {
            makers[i].instantMaking = true;
        }
    }

    public virtual void sendReadyToServeItemOnPosition(GameObject readytoServeItem)
    {
        table.sendReadyToServeItemOnPosition(readytoServeItem);
    }

}

using UnityEngine;

/// <summary>
/// A kitchen item that ItemManager upgrades. Placed on a plate, it shows itemInPlateImage and
/// adds its nameOfItem to the plate's product id and its priceOfItem to the plate's price.
/// </summary>
public class Item : MonoBehaviour
{
    [Header("Manager")]
    public ItemManager itemManager;

    [Header("Sprites")]
    public Sprite[] itemUpgradeRaw;
    public Sprite itemInPlateImage;
    public Sprite[] itemUpgradeInPlate;

    [Header("Other Variables")]
    public int priceOfItem;
    public string nameOfItem;
    protected bool isInstantCooking;

    public virtual void upgradeItems()
    {

    }

    public virtual void setPrice()
    {

    }

    public virtual void activeInstantCooking()
    {
        isInstantCooking = true;
    }
}

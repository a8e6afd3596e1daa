/*
 * Steak item on the first table. upgradeItems picks the raw and on-plate sprites for the stored
 * upgrade level, copies the matching set of cooking-stage frames into imagesTransforamtion, and
 * then sets the price and name. The click and touch overrides only call the base class.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class Table1_Steak : Table1_CookingItem
{
    // Use this for initialization
    void Start()
    {

    }
    public override void upgradeItems()
    {
        // Indexes itemUpgradeRaw and itemUpgradeInPlate, so the stored level must be within both
        // arrays.
        int upgradeLevel = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1Steak);
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeLevel];
        itemInPlateImage = itemUpgradeInPlate[upgradeLevel];
        // Levels 2 and 1 each have their own frame set, and any other value uses Upgraded0mages.
        // For example, level 1 gives the sprite itemUpgradeRaw[1] and frames from Upgraded1Images.
        if (upgradeLevel == 2)
        {
            // Copies element by element over imagesTransforamtion.Length, so the existing array is
            // filled in place and each source array must be at least that long, or indexing
            // throws.
            for (int t = 0; t < imagesTransforamtion.Length; t++)
            {
                imagesTransforamtion[t] = upgraded2Images[t];
            }
        }
        else if (upgradeLevel == 1)
        {
            for (int t = 0; t < imagesTransforamtion.Length; t++)
            {
                imagesTransforamtion[t] = Upgraded1Images[t];
            }
        }
        else
        {
            for (int t = 0; t < imagesTransforamtion.Length; t++)
            {
                imagesTransforamtion[t] = Upgraded0mages[t];
            }
        }
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK;
        nameOfItem = GameConstants.table1Steak;
    }
    /// <summary>
    /// Sets only the price, to the same value that upgradeItems assigns.
    /// </summary>
    public override void setPrice()
    {
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_STEAK;
    }

    public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        base.OnPointerClick(eventData);
    }
    public override void disableTouch()
    {
        base.disableTouch();
    }
    public override void enaableTouch()
    {
        base.enaableTouch();
    }
    // Update is called once per frame
    void Update()
    {

    }
}

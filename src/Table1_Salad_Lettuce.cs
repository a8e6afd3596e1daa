/*
 * Lettuce add-on for the first table. upgradeItems first shows or hides the item according to its
 * stored unlock status, then loads the sprites for the stored upgrade level and sets the price and
 * name. Taps go straight to the base class.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
public class Table1_Salad_Lettuce : Table1_AdOns
{
    public override void upgradeItems()
    {
        DoActiveItems();
        // The level indexes both sprite arrays, so it must stay below their lengths; this runs
        // even when DoActiveItems has just hidden the object.
        int upgradeLevel = GameEconomy.instance.getPreffrenceValue(GameConstants.upgradeTable1SaladLettuce);
        itemInPlateImage = itemUpgradeInPlate[upgradeLevel];
        GetComponent<Image>().sprite = itemUpgradeRaw[upgradeLevel];
        priceOfItem = GameEconomy.instance.PRICE_OF_TABLE_1_SALAD_LETTUCE;
        nameOfItem = GameConstants.table1Cucumber;
    }
    private void DoActiveItems()
    {
        // The key is built from the GameObject's name, so renaming the object in the scene makes
        // it read a different stored status.
        if (PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name, 0) == 1 || byDefaultUnlock)
        {
            // A second key with a "Particles" suffix makes the unlock particles and sound play
            // only the first time the item is found unlocked.
            if (PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name + "Particles", 0) == 0)
            {
                PlayerPrefs.SetInt(GameConstants.unlockItemsStatus + name + "Particles", 1);
                unlockParticles.SetActive(true);
                SoundManager._instance.upgradeItemSound(1);
            }
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
    public override void OnPointerClick(PointerEventData eventData)
    {
        base.OnPointerClick(eventData);
    }
   
}

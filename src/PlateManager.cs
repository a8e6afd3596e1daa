/*
 * Routes food to the table's plates and relays plate events to the Table. placeCookingItemInPlate
 * puts a steak on the first free, unlocked steak plate, and adAdOn puts a salad or sauce add-on on
 * the first plate that can take it; both send tutorial step IDs on certain levels. Upgrades,
 * freeing and the auto-serve and serve-ready power-ups are applied to every plate in the plates
 * array.
 */
using UnityEngine;

public class PlateManager : MonoBehaviour
{
    [Header("Managers")]
    public Table table;

    [Header("Scrips")]
    public Plate[] plates;

    public virtual void clickedOnPlate(GameObject plateClicked)
    {

        table.clickedOnItemForServing(plateClicked);
    }

    public virtual void upgradePlates()
    {
        for (int i = 0; i < plates.Length; i++)
        {
            plates[i].upgradeItems();
        }
    }
    /// <summary>
    /// Only a steak goes onto a steak plate, and only onto the first one whose main slot is empty
    /// and that is unlocked. If none qualifies, the method returns without placing the item and
    /// without destroying it.
    /// </summary>
    public virtual void placeCookingItemInPlate(GameObject item)
    {
        for (int i = 0; i < plates.Length; i++)
        {
            if (plates[i].GetComponent<Table1_SteakPlate>() != null)
            {
                if (item.GetComponent<Table1_Steak>() != null)
                {
                    if (!plates[i].isMainItemPlaced && !plates[i].isLocked)
                    {
                        // On level 1 the tutorial step is sent only once its stored tutorial flag
                        // is 1; on level 3 it is always sent.
                        if (table.levelNumber == 1 && PlayerPrefs.GetInt(GameConstants.table1SteakToturial, 0) == 1)
                        {
                            Tutorial.instance.sendIDForTutorial("T1_A2");
                        }
                        else if (table.levelNumber == 3)
                        {
                            Tutorial.instance.sendIDForTutorial("T1_A3");
                        }
                        plates[i].placeMainItemInPlate(item);
                        return;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Plates are tried in array order. Lettuce and tomato take the first add-on slot, while a
    /// sauce takes the second slot only on a plate that already has its matching base: red with
    /// tomato and brown with cucumber. An item that no plate accepts is destroyed at the end.
    /// </summary>
    public virtual void adAdOn(GameObject item)
    {
        for (int i = 0; i < plates.Length; i++)
        {
            if (plates[i].GetComponent<Table1_Plate>() != null)
            {
                if (item.GetComponent<Table1_Salad_Lettuce>() != null && plates[i].canAdOn1Added())
                {
                    if (table.levelNumber == 1)
                    {
                        Tutorial.instance.sendIDForTutorial("T1_A2");
                    }
                    else if (table.levelNumber == 5)
                    {
                        Tutorial.instance.sendIDForTutorial("T1_A4");
                    }
                    plates[i].adAdOn1(item);
                    return;
                }
                if (item.GetComponent<Table1_Salad_Tomato>() != null && plates[i].canAdOn1Added())
                {
                    if (table.levelNumber == 7)
                    {
                        Tutorial.instance.sendIDForTutorial("T1_A5");
                    }
                    plates[i].adAdOn1(item);
                    return;
                }
                if (item.GetComponent<Table1_Sauce_Red>() != null && plates[i].canAdOn2Added())
                {
                    if (plates[i].GetComponent<Table1_Plate>().isTomatoPlaced)
                    {
                        plates[i].adAdOn2(item);
                        return;
                    }
                }
                if (item.GetComponent<Table1_Sauce_Brown>() != null && plates[i].canAdOn2Added())
                {
                    if (plates[i].GetComponent<Table1_Plate>().isCucumberPlaced)
                    {
                        plates[i].adAdOn2(item);
                        return;
                    }
                }
            }
        }
        Destroy(item);
    }
    public virtual void itemIsInBin(int number)
    {
        table.setSideTargetStatus(number);
    }

    public virtual void doFreePlates()
    {
        for (int i = 0; i < plates.Length; i++)
        {
            plates[i].doFreePlates();
        }
    }

    public virtual void autoServePowerUpisActive()
    {
        for (int i = 0; i < plates.Length; i++)
        {
            plates[i].autoServePowerUpisActive();
        }
    }

    public virtual void serveReadyItems()
    {
        for (int i = 0; i < plates.Length; i++)
        {
            plates[i].serveReadyItems();
        }
    }

    public virtual void trashItem(GameObject item)
    {
        table.trashItem(item);
    }

}

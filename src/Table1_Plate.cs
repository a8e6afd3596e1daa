using UnityEngine;

/// <summary>
/// A table 1 plate, which takes the salads and then the sauce that goes with its salad.
/// </summary>
public class Table1_Plate : Plate
{
    [Header("Salad")]
    public bool isTomatoPlaced;
    public bool isCucumberPlaced;

    public override void adAdOn1(GameObject item)
    {
        isTomatoPlaced = item.GetComponent<Table1_Salad_Tomato>() != null;
        isCucumberPlaced = item.GetComponent<Table1_Salad_Lettuce>() != null;
        base.adAdOn1(item);
    }

    public override void doFreePlates()
    {
        isTomatoPlaced = false;
        isCucumberPlaced = false;
        base.doFreePlates();
    }
}

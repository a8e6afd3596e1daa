using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A topping in its tray. Clicked, a copy of it goes to the plates, which take it by the rules of
/// PlateManager.adAdOn.
/// </summary>
public class Table1_AdOns : Item, IPointerClickHandler
{
    [Header("Unlock")]
    public bool byDefaultUnlock;
    public GameObject unlockParticles;

    public virtual void OnPointerClick(PointerEventData eventData)
    {
        itemManager.placeItemInPlate(Instantiate(gameObject));
    }
}

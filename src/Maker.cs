using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The table 1 juicer, there once unlocked. Clicked, it makes a juice in its time, or at once
/// with instant making, and hands it to MakerManager for a free holder.
/// </summary>
public class Maker : MonoBehaviour, IPointerClickHandler
{
    [Header("Managers")]
    public MakerManager makerManager;

    [Header("Other Variables")]
    // Each juice made is a copy of this one.
    public GameObject juice;
    public bool instantMaking;
    private bool isMaking;
    private int timeOfMaking;
    private int priceOfJuice;

    public void upgradeItem()
    {
        gameObject.SetActive(PlayerPrefs.GetInt(GameConstants.unlockItemsStatus + name, 0) == 1);
        timeOfMaking = PlayerPrefs.GetInt(GameConstants.timerOfTable1JuicerMachine, 4);
        priceOfJuice = PlayerPrefs.GetInt(GameConstants.priceOfTable1Juice, 5);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!isMaking)
        {
            StartCoroutine(makeJuice());
        }
    }

    private IEnumerator makeJuice()
    {
        isMaking = true;
        yield return new WaitForSeconds(instantMaking ? 0 : timeOfMaking);
        GameObject madeJuice = Instantiate(juice);
        madeJuice.SetActive(true);
        OrderServingScript serving = madeJuice.GetComponent<OrderServingScript>();
        serving.idOfProduct = GameConstants.table1Juice;
        serving.priceOfServingItem = priceOfJuice;
        isMaking = false;
        makerManager.sendReadyToServeItemOnPosition(madeJuice);
    }
}

using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// An item that cooks on a stove. Clicked in its tray, a copy of it goes onto a free stove and
/// shows imagesTransforamtion: the cooking images over the cooking time, then the cooked image
/// (second to last), and after the burning time the burnt image (last).
/// </summary>
public class Table1_CookingItem : Item, IPointerClickHandler
{
    [Header("Cooking Sprites")]
    public Sprite[] imagesTransforamtion;
    public Sprite[] Upgraded0mages;
    public Sprite[] Upgraded1Images;
    public Sprite[] upgraded2Images;
    private bool isOnStove;
    private bool isBurnt;
    private bool isTouchDisabled;

    public virtual void OnPointerClick(PointerEventData eventData)
    {
        if (isTouchDisabled)
        {
            return;
        }
        if (!isOnStove)
        {
            Table1_CookingItem meat = Instantiate(this);
            meat.isOnStove = true;
            itemManager.assignMeatToStove(meat.gameObject);
            meat.StartCoroutine(meat.cookOnStove());
        }
        else if (isBurnt)
        {
            itemManager.trashItem(gameObject);
        }
        else
        {
            itemManager.placeMeatInPlate(gameObject);
        }
    }

    /// <summary>
    /// Burns only while it is still on its stove and the no-burn boost is off.
    /// </summary>
    private IEnumerator cookOnStove()
    {
        disableTouch();
        Transform stove = transform.parent;
        int cookedImage = imagesTransforamtion.Length - 2;
        float cookingTime = isInstantCooking ? 0 : GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE;
        for (int i = 0; i < cookedImage; i++)
        {
            GetComponent<Image>().sprite = imagesTransforamtion[i];
            yield return new WaitForSeconds(cookingTime / cookedImage);
        }
        GetComponent<Image>().sprite = imagesTransforamtion[cookedImage];
        enaableTouch();
        yield return new WaitForSeconds(GameEconomy.instance.TIMER_OF_BURNING_TABLE_1_PATTY_STOVE);
        if (transform.parent == stove && GameEconomy.instance.getPreffrenceValue(GameConstants.noBurnStove) == 0)
        {
            isBurnt = true;
            GetComponent<Image>().sprite = imagesTransforamtion[cookedImage + 1];
            itemManager.itemIsInBin(2);
        }
    }

    public virtual void disableTouch()
    {
        isTouchDisabled = true;
    }

    public virtual void enaableTouch()
    {
        isTouchDisabled = false;
    }
}

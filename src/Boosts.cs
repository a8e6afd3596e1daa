/*
 * Base class for the boost buttons. Each subclass overrides clickOnBoost, boostItem and
 * unBoostItem, and uses the two common methods to set or clear isBuy and to swap which of the
 * first two children is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Boosts : MonoBehaviour
{
    [Header("Manager")]
    public BoostsManager boostsManager;

    [Header("UI")]
    public Sprite changeImage;
    public Text textForNumberOfBoosts;

    [Header("Other Variable")]
    public int priceOfBoost;
    public int boostNumber;

    public int numberOfBoostsAvailable;
    public bool unlocked;
    /// <summary>
    /// True while the boost is applied for the coming round; subclasses treat a tap in that state
    /// as a cancel.
    /// </summary>
    public bool isBuy;
    public bool isFirstTry;
    public string textForStatemt;
    public string unlockReqString;


    // Use this for initialization
    void Start()
    {

    }

    public virtual void clickOnBoost()
    {

    }
    public virtual void boostItem()
    {
    }
    public virtual void unBoostItem()
    {

    }
    public void boostItemCommon()
    {
        isBuy = true;
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(false);
    }
    /// <summary>
    /// Writes the count as a plain number, so 0 shows "0" rather than the "+" that the subclasses'
    /// Start uses.
    /// </summary>
    public void unBoostItemCommon()
    {
        isBuy = false;
        textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        transform.GetChild(0).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);
    }
}

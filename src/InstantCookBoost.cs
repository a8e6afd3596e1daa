/*
 * Instant-cook boost button. Start loads the stored count, unlocks the button from level 10 and
 * resets the stored instant-cooking flag to 0. Taps then apply a stored boost, pass a purchase to
 * boostsManager with the first-try state, show the unlock requirement while locked, or cancel an
 * applied boost. Applying writes the flag as 1 and spends one from stock; cancelling refunds it
 * and clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class InstantCookBoost : Boosts
{
    void Start()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK;
        if (numberOfBoostsAvailable == 0)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        }
        // Below level 10 it stays locked; for example, level 9 is locked and level 10 is unlocked.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 10)
        {

            unlocked = false;
        }
        else
        {
            // Storing the first-use flag right away means the tutorial hand and isFirstTry = true
            // occur on one start only.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.instantCookBoostFirstUse) == 0)
            {
                GameEconomy.instance.setPreffrenceValue(GameConstants.instantCookBoostFirstUse, 1);
                Tutorial.instance.MoveHandOnPositionAndClick(this.gameObject);
                isFirstTry = true;
            }
            else
            {
                isFirstTry = false;
            }
            GetComponent<Image>().color = new Color(1, 1, 1, 1);
            GetComponent<Image>().sprite = changeImage;
            unlocked = true;
            transform.GetChild(1).gameObject.SetActive(true);
        }
        // Cleared on every start, locked or not, so cooking is instant only after a tap applies
        // the boost.
        GameEconomy.instance.setPreffrenceValue(GameConstants.instantCooking, 0);
    }
    public override void clickOnBoost()
    {
        SoundManager._instance.buttonSound(1);
        Tutorial.instance.offTutorial();
        // When isBuy is already set, the tap is treated as a cancel.
        if (!isBuy)
        {
            if (unlocked)
            {
                if (numberOfBoostsAvailable > 0)
                {
                    boostItem();
                }
                else
                {
                    // No stock: the manager handles the purchase, knowing whether this is the
                    // first try.
                    boostsManager.clickOnBoosts(this.gameObject, isFirstTry);
                   
                }

            }
            else
            {
                boostsManager.showInformation(unlockReqString);
            }
        }
        else
        {

            unBoostItem();

        }
    }
    public override void boostItem()
    {
        // Sets the stored flag and spends one from stock; the local count is left as read in
        // Start.
        GameEconomy.instance.setPreffrenceValue(GameConstants.instantCooking, 1);
        GameEconomy.instance.SUBTRACT_TOTAL_BOOST_INSTANT_COOK(1);
        boostItemCommon();
    }
    public override void unBoostItem()
    {
        // Gives back the one that boostItem used. For example, 3 stocked, use one leaves 2,
        // cancel gives 3.
        GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK += 1;
        // Syncs the local count with the refunded total before the label is rewritten.
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK;
        GameEconomy.instance.setPreffrenceValue(GameConstants.instantCooking, 0);
        unBoostItemCommon();
    }
}

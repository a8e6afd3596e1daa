/*
 * No-angry-customer boost button. Start reads the stored count, unlocks the button from level 15
 * and writes 0 to the stored no-angry-customer flag. Each tap applies a stored boost, defers to
 * boostsManager for a purchase when stock is empty, shows unlockReqString while locked, or cancels
 * the boost if it is already applied. Applying sets the flag to 1 and uses one from stock;
 * cancelling gives it back and resets the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoAngryCustomerBoost : Boosts
{
    
    void Start()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY;
        if (numberOfBoostsAvailable == 0)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        }
        // Levels below 15 keep it locked; level 14 is locked and level 15 is unlocked.
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber) < 15)
        {

            unlocked = false;
        }
        else
        {
            // The flag is saved before the tutorial hand is shown, so the first-try state appears
            // on a single start only.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.noAngryCustomerBoostFirstUse) == 0)
            {
                GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomerBoostFirstUse, 1);
                Tutorial.instance.MoveHandOnPositionAndClick(this.gameObject);
                isFirstTry = true;
            }
            else
            {
                isFirstTry = false;
            } 
            GetComponent<Image>().color = new Color(1, 1, 1, 1);
            GetComponent<Image>().sprite = changeImage;
            transform.GetChild(1).gameObject.SetActive(true);
            unlocked = true;
        }
        // Reset every start, whether unlocked or not, so the effect is off until a tap turns it
        // on.
        GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomer, 0);
    }
    
    public override void clickOnBoost()
    {
        SoundManager._instance.buttonSound(1);
        Tutorial.instance.offTutorial();
        // Tapping an applied boost undoes it instead of applying again.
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
                    // Empty stock sends the tap to the manager together with the first-try state.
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
        // Writes the flag and uses one from stock; numberOfBoostsAvailable stays as loaded in
        // Start.
        GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomer, 1);
        GameEconomy.instance.SUBTRACT_TOTAL_BOOST_NO_CUSTOMER_ANGRY(1);
        boostItemCommon();
    }
    public override void unBoostItem()
    {
        // Gives back the one that boostItem used. For example, 3 stocked, use one leaves 2,
        // cancel gives 3.
        GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY += 1;
        // The local count is refreshed from the refunded total so the label shows it.
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY;
        GameEconomy.instance.setPreffrenceValue(GameConstants.noAngryCustomer, 0);
        unBoostItemCommon();
    }

    void Update()
    {

    }
}

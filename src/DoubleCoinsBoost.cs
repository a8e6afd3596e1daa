/*
 * Double-coins boost button. Start loads the stored count, unlocks the button from level 18 and
 * clears the stored double-coins flag. Each tap does one of four things: applies a stored boost,
 * hands a purchase to boostsManager, shows the unlock requirement, or cancels a boost already
 * applied. Applying sets the flag to 1 and takes one from stock; cancelling refunds that one and
 * sets the flag back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoubleCoinsBoost : Boosts
{
   void Start()
    {
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS;
        if (numberOfBoostsAvailable == 0)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostsAvailable.ToString();
        }
        // The level is read straight from PlayerPrefs; below 18 the button stays locked, so level
        // 17 is locked and level 18 is unlocked.
        if (PlayerPrefs.GetInt(GameConstants.levelNumber) < 18)
        {

            unlocked = false;
        }
        else
        {
            // The first-use flag is written immediately, so the tutorial pointer and isFirstTry =
            // true happen only once.
            if (GameEconomy.instance.getPreffrenceValue(GameConstants.doubleCoinsBoostFirstUse) == 0)
            {
                GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoinsBoostFirstUse, 1);
                isFirstTry = true;
                Tutorial.instance.MoveHandOnPositionAndClick(this.gameObject);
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
        // Runs whether or not the button is unlocked, so each start begins with the flag off until
        // a tap applies the boost.
        GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoins, 0);
    }
    
    public override void clickOnBoost()
    {
        SoundManager._instance.buttonSound(1);
        Tutorial.instance.offTutorial();
        // A second tap on an applied boost cancels it.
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
                    // With none in stock the manager takes over and is told whether this is the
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
        // Sets the stored flag and takes one from stock; numberOfBoostsAvailable itself is not
        // changed here.
        GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoins, 1);
        GameEconomy.instance.SUBTRACT_TOTAL_BOOST_DOUBLE_COINS(1);
        boostItemCommon();
    }

    public override void unBoostItem()
    {
        // Gives back the one that boostItem used. For example, 3 stocked, use one leaves 2,
        // cancel gives 3.
        GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS += 1;
        // Reading the stored total back lets unBoostItemCommon show the refunded count.
        numberOfBoostsAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS;
        GameEconomy.instance.setPreffrenceValue(GameConstants.doubleCoins, 0);
        unBoostItemCommon();
    }
}

/*
 * Runs the auto-serve power-up button. Start reads the stored boost count and unlock state.
 * clickOnPowerUp sends a tap to one of four places: a free first use, a stored boost, a gem
 * purchase dialogue or a locked notice. The dialogue buttons then call clickOnOkButton or one of
 * the close methods. Time.timeScale is shared across these methods: Start (on a first use) and the
 * dialogue animations pause the game, while FreeBoost, clickOnOkButton,
 * clickOnCrossButtonOfDialogue and boostItem set it back to 1. buyStatus is written when a
 * dialogue opens and decides whether OK spends gems or opens the shop, so a dialogue must be
 * opened through clickOnPowerUp or FreeBoost before OK is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AutoServeCustomerBoost : MonoBehaviour
{
    public PowerUp powerUp;
    public GameObject infoDialogue;
    public GameObject buyDialogue;
    public GameObject shopDialogue;
    public GameObject buyGemsButton;
    public GameObject buyBoostButton;
    public GameObject buyFreeButton;
    public GameObject moreCoinsRequiredObject;
  
    public GameObject dialogueInformationPart;
    /// <summary>
    /// Gem cost of one purchase; it is compared with the stored gem total and subtracted in
    /// clickOnOkButton. FreeBoost sets it to 0 for the rest of this component's life.
    /// </summary>
    public int priceOfPowerUp;
    public Text infoText;
    public Text buyInfoText;
    public Text priceText;
    public Text textOfInformation;
    public Text textForNumberOfBoosts;
    public bool isUnlocked;
    /// <summary>
    /// True from boostItem until unBoostItem; while it is set, taps neither open the buy dialogue
    /// nor apply another boost.
    /// </summary>
    public bool isActive;
    /// <summary>
    /// 0 when the open dialogue offers a purchase the player can afford (or the free use), 1 when
    /// gems are short; clickOnOkButton branches on it.
    /// </summary>
    public int buyStatus;
    /// <summary>
    /// Local copy of the stored count, read in Start and lowered in boostItem.
    /// </summary>
    public int numberOfBoostAvailable;
    public GameObject Particles;
    public GameObject HighlightBG;
    /// <summary>
    /// Set only in Start, on the first visit at level 18; the next tap then goes to FreeBoost,
    /// which clears it.
    /// </summary>
    private bool isFreeForUse;

    void Start()
    {
      
        // Below 1 the label shows "+" instead of a count.
        numberOfBoostAvailable = GameEconomy.instance.SET_GET_TOTAL_BOOST_AUTO_SERVE_CUSTOMER;
        if (numberOfBoostAvailable < 1)
        {
            textForNumberOfBoosts.text = "+";
        }
        else
        {
            textForNumberOfBoosts.text = numberOfBoostAvailable.ToString();
        }
        if (GameEconomy.instance.getPreffrenceValue(GameConstants.isautoServeCustomersUnlocked) == 1)
        {
            isUnlocked = true;
        }
        else
        {
            isUnlocked = false;
        }
        // Level 18 or higher unlocks it, and so does a stored unlock flag from an earlier session;
        // for example, level 12 with the flag set still shows the button.
        if (powerUp.table.levelNumber > 17  || isUnlocked )
        {
            // The first-use offer needs both the stored flag still at 0 and exactly level 18.
            // Writing the flag at once stops the offer from coming back, and the game is paused so
            // the player deals with the highlighted free button first.
            if (PlayerPrefs.GetInt(GameConstants.autoServeBoostFirstUse) == 0 && powerUp.table.levelNumber == 18)
            {
                PlayerPrefs.SetInt(GameConstants.autoServeBoostFirstUse, 1);
                isFreeForUse = true;
                HighlightBG.SetActive(true);
                buyFreeButton.SetActive(true);
                Time.timeScale = 0;
            }
            isUnlocked = true;
            GetComponent<Image>().color = new Color(1, 1, 1, 1);
            transform.GetChild(1).gameObject.SetActive(true);
            // Persists the unlock so later sessions pass the check above whatever the level.
            PlayerPrefs.SetInt(GameConstants.isautoServeCustomersUnlocked, 1);
        }
        else
        {
            // Locked: the image is made fully transparent and the Button component is disabled, so
            // taps on this button do nothing.
            GetComponent<Image>().color = new Color(0, 0, 0, 0);
            GetComponent<Button>().enabled = false;
        } 
    }

    public void clickOnPowerUp()
    {
        SoundManager._instance.buttonSound(1);
        if (isFreeForUse)
        {
            FreeBoost();
        }
        else
        {
            SoundManager._instance.popDownSound(1);
            if (isUnlocked)
            {
                // With no stored boosts a purchase dialogue is shown; with one or more, the boost
                // is applied directly and no gems are spent.
                if (numberOfBoostAvailable < 1)
                {
                    if (!isActive)
                    {
                        // Affordable when price is at most the gem total. For example, price 10
                        // with 4 gems goes to the else branch, which shows "Need 6" and offers the
                        // gem shop.
                        if (priceOfPowerUp <= GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME)
                        {
                            textOfInformation.text = string.Empty;
                            priceText.text = priceOfPowerUp.ToString();
                            priceText.gameObject.SetActive(true);
                            moreCoinsRequiredObject.SetActive(false);
                            buyGemsButton.SetActive(false);
                            buyBoostButton.SetActive(true);
                            buyStatus = 0;
                            buyInfoText.text = "Auto Serve Cooked items!";
                        }
                        else
                        {
                            int remaining = priceOfPowerUp - GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME;
                            textOfInformation.text = "Need " + remaining.ToString();
                            moreCoinsRequiredObject.SetActive(true);
                            buyGemsButton.SetActive(true);
                            buyBoostButton.SetActive(false);
                            buyStatus = 1;
                            buyInfoText.text = "Auto Serve Cooked items! \n Out of Gems!";
                        }

                        dialogueInformationPart.SetActive(true);
                        buyDialogue.transform.parent.gameObject.SetActive(true);
                        buyDialogue.SetActive(true);

                        // Pops the dialogue to 1.2 scale and back over 0.4 seconds. The pause
                        // comes only in the final callback so the tween can finish, since DOTween
                        // tweens follow Time.timeScale by default.
                        buyDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
                        {
                            buyDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
                            {
                                Time.timeScale = 0;
                            });
                        });
                    }
                }
                else
                {
                    // A tap while the boost is active does nothing here.
                    if (!isActive)
                    {
                        boostItem();
                    }
                }
            }
            else
            {
                infoText.text = "Unlocks at Level 18";
                showInformation();
            }
        }

    }
    /// <summary>
    /// Hides any tutorial pointer, then shows the info dialogue and its parent with the same pop
    /// animation, without pausing the game.
    /// </summary>
    void showInformation()
    {
        Tutorial.instance.offTutorial();
        infoDialogue.transform.parent.gameObject.SetActive(true);
        infoDialogue.SetActive(true);
        infoDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            infoDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });
    }

    /// <summary>
    /// Opens the buy dialogue for the one free use. Time resumes so the pop animation can run, the
    /// price becomes 0 so the OK path subtracts no gems, and both purchase buttons are hidden;
    /// buyStatus 0 sends the OK press to boostItem.
    /// </summary>
    void FreeBoost()
    {
        Time.timeScale = 1;
        priceOfPowerUp = 0;
        isFreeForUse = false;
        textOfInformation.text = string.Empty;
        priceText.text = priceOfPowerUp.ToString();
        priceText.gameObject.SetActive(true);
        moreCoinsRequiredObject.SetActive(false);
        buyGemsButton.SetActive(false);
        buyBoostButton.SetActive(false);
        buyStatus = 0;
        buyInfoText.text = "Auto Serve Cooked items!";
        dialogueInformationPart.SetActive(true);
        buyDialogue.transform.parent.gameObject.SetActive(true);
        buyDialogue.SetActive(true);

        buyDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            buyDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                // The game pauses again once the dialogue has settled.
                Time.timeScale = 0;
            });
        });
        SoundManager._instance.powerUpActiveSound(1);

    }
    /// <summary>
    /// Confirms the open buy dialogue. It resumes time and starts the close animation on
    /// buyDialogue before branching, so both branches leave that dialogue closing.
    /// </summary>
    public void clickOnOkButton()
    {
        Time.timeScale = 1;
        Tutorial.instance.offTutorial();
        clickOnCrossButtn(buyDialogue);
        if (buyStatus == 0)
        {

            // For the free use the price is 0 here, so the gem total does not change.
            GameEconomy.instance.SUBTRACT_TOTAL_GEMS_OF_GAME(priceOfPowerUp);
            powerUp.table.showGems();
            SoundManager._instance.powerUpActiveSound(1);

            boostItem();
            HighlightBG.SetActive(false);
            // The parent is hidden at once, without waiting for the close animation that
            // clickOnCrossButtn started.
            buyDialogue.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            // Out of gems: the shop dialogue opens instead of completing a purchase.
            shopDialogue.transform.parent.gameObject.SetActive(true);
            shopDialogue.SetActive(true);
            shopDialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
            {
                shopDialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
            });
        }
    }

    /// <summary>
    /// Closes a dialogue after a pop animation and also hides the information part and the price
    /// text. It leaves the parent object and Time.timeScale as they are.
    /// </summary>
    public void clickOnCrossButtn(GameObject dialogue)
    {
        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                dialogue.SetActive(false);
                dialogueInformationPart.SetActive(false);
                priceText.gameObject.SetActive(false);
            });
        });
    }

    /// <summary>
    /// Close handler for dialogues that paused the game: time resumes first, then the dialogue and
    /// its parent are hidden once the animation ends.
    /// </summary>
    public void clickOnCrossButtonOfDialogue(GameObject dialogue)
    {
        Time.timeScale = 1;

        SoundManager._instance.buttonSound(1);
        SoundManager._instance.popDownSound(1);
        dialogue.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
        {
            dialogue.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f).OnComplete(() =>
            {
                dialogue.SetActive(false);
                dialogue.transform.parent.gameObject.SetActive(false);
            });
        });
    }

    /// <summary>
    /// Starts the power-up: time resumes, a stored boost is consumed only if one is counted, and
    /// powerUp is told to activate. A boost bought with gems arrives here with a count of 0, so
    /// nothing is taken from stock.
    /// </summary>
    private void boostItem()
    {
        Time.timeScale = 1;
        if (numberOfBoostAvailable > 0)
        {
            GameEconomy.instance.SUBTRACT_TOTAL_BOOST_AUTO_SERVE_CUSTOMER(1);
            numberOfBoostAvailable--;
        }
        isActive = true;
        powerUp.autoServePowerUpisActive();
        // While the boost is active, child 0 is shown and child 1 (the one Start enables on
        // unlock) is hidden.
        transform.GetChild(0).gameObject.SetActive(true);
        transform.GetChild(1).gameObject.SetActive(false);
    }
    /// <summary>
    /// Ends the power-up: it clears isActive so taps work again, writes 0 to the stored auto-serve
    /// flag and hides the particles.
    /// </summary>
    public void unBoostItem()
    {
        isActive = false;
        PlayerPrefs.SetInt(GameConstants.autoServeCustomers, 0);
        Particles.SetActive(false);
    }

    void Update()
    {

    }
}

/*
 * Checks the in-level boost buttons on the target screen, driving them only through clicks and
 * reading saved PlayerPrefs, the economy's boost totals and on-screen texts. Turning a boost on
 * takes one from stock and saves its flag, and turning it off gives the one back. Locked boosts
 * name their unlock level, and the first unlocked boost shows the hand only once. An empty stock
 * opens a buy dialogue, free on first use and charged in gems after that. The last three tests
 * check what a turned-on boost changes in the kitchen.
 */
using Xunit;

public class BoostTests : GameTest
{
    [Fact]
    public void aBoostInStockTurnsOnAndOffAndGivesItsOneBack()
    {
        // Level 10 completed with three instant-cook boosts in stock; each start uses a fresh
        // PlayerPrefs file, so nothing carries over from other tests.
        start((GameConstants.levelNumber, 10), (GameConstants.numberOfInstantCookBoosts, 3));
        click("Level1");
        Assert.Equal("3", text("InstantCookBoostCount"));
        click("InstantCookBoost");
        // Turning on saves the flag and lowers the stock total from 3 to 2 at once, so the boost
        // is paid for before play starts.
        Assert.Equal(1, saved(GameConstants.instantCooking));
        Assert.Equal(2, GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK);
        Assert.True(shown("InstantCookBoostActive"));
        click("InstantCookBoost");
        Assert.Equal(0, saved(GameConstants.instantCooking));
        // Turning it off restores the total to 3, so a boost turned on and back off costs nothing.
        Assert.Equal(3, GameEconomy.instance.SET_GET_TOTAL_BOOST_INSTANT_COOK);
        Assert.Equal("3", text("InstantCookBoostCount"));
        Assert.False(shown("InstantCookBoostActive"));

        // Level 18 unlocks the other three boosts; a second start discards everything the first
        // part saved.
        start((GameConstants.levelNumber, 18), (GameConstants.numberOfNoBurnBoosts, 3), (GameConstants.numberOfCustomerBoosts, 3), (GameConstants.numberOfDoubleCoinsBoosts, 3));
        click("Level1");
        foreach (string boost in new[] { "SaveBurnBoost", "NoAngryCustomerBoost", "DoubleCoinsBoost" })
        {
            click(boost);
            click(boost);
            Assert.Equal("3", text(boost + "Count"));
        }
        // After two clicks per boost, every stock is back at 3, shown here for double coins.
        Assert.Equal(3, GameEconomy.instance.SET_GET_TOTAL_BOOST_DOUBLE_COINS);
    }

    [Fact]
    public void aLockedBoostTellsItsLevelAndAnUnlockedOneShowsTheHandOnce()
    {
        // Level 12 completed unlocks instant cook but not the no-angry boost, so the hand points
        // at the instant-cook button.
        start((GameConstants.levelNumber, 12));
        click("Level1");
        Assert.True(shown("TutorialHand"));
        // The first-use flag is saved as soon as the hand appears, so the hand is not offered
        // again after a restart.
        Assert.Equal(1, saved(GameConstants.instantCookBoostFirstUse));
        click("NoAngryCustomerBoost");
        // A locked boost opens an info dialogue naming its unlock level, 15, and the hand is gone
        // once it opens.
        Assert.Equal("Unlocks at Level 15", text("BoostInfoDialogueText"));
        Assert.False(shown("TutorialHand"));
        restart();
        click("Level1");
        Assert.False(shown("TutorialHand"));
    }

    [Fact]
    public void outOfStockTheFirstTryIsFreeAndThenItCostsGems()
    {
        // No save-burn stock and 15 gems, so the click reaches the buy dialogue and not the on/off
        // toggle.
        start((GameConstants.levelNumber, 12), (GameConstants.totalGems, 15));
        click("Level1");
        click("SaveBurnBoost");
        Assert.Equal("Nothing burns!\nBuy for 0 gems", text("BoostBuyDialogueText"));
        click("BuyBoostButton");
        Assert.Equal(1, saved(GameConstants.noBurnStove));
        // The free buy turns the boost on without adding stock, so the total stays 0.
        Assert.Equal(0, GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN);
        click("SaveBurnBoost");
        // Turning it off hands back the bought one, leaving a stock of 1 that is saved for the
        // restart.
        Assert.Equal(1, GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN);

        restart();
        click("Level1");
        GameEconomy.instance.SET_GET_TOTAL_BOOST_NO_BURN = 0;
        // The saved total and the button's own count are both set to 0 so that the click reaches
        // the buy dialogue again.
        find<SaveBurnBoost>("SaveBurnBoost").numberOfBoostsAvailable = 0;
        click("SaveBurnBoost");
        click("BuyBoostButton");
        // This second buy is not free: 15 gems fall to 3, so it costs 12.
        Assert.Equal("3", text("GemsText"));
        Assert.Equal(1, saved(GameConstants.noBurnStove));
    }

    [Fact]
    public void tooFewGemsSayHowManyAreMissingAndOfferTheShop()
    {
        // The double-coins first-use flag is already set, so the free first buy does not apply and
        // only 5 gems are held.
        start((GameConstants.levelNumber, 18), (GameConstants.doubleCoinsBoostFirstUse, 1), (GameConstants.totalGems, 5));
        click("Level1");
        click("DoubleCoinsBoost");
        Assert.Equal("Double coins!\nOut of Gems! Need 15", text("BoostBuyDialogueText"));
        // With too few gems the dialogue offers the shop button instead of the buy button.
        Assert.False(shown("BuyBoostButton"));
        click("BoostShopButton");
        Assert.True(shown("ShopDialogue"));
        Assert.Equal(5, GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME);
        // Opening the shop spends no gems and does not turn the boost on.
        Assert.Equal(0, saved(GameConstants.doubleCoins));
    }

    [Fact]
    public void instantCookingTurnedOnCooksTheSteakAndMakesTheJuiceAtOnce()
    {
        // Level 3 is played because it has both the steak and the juicer, so one boost can be
        // checked on two stations.
        start((GameConstants.levelNumber, 10), (GameConstants.numberOfInstantCookBoosts, 1));
        click("Level3");
        click("InstantCookBoost");
        click("PlayButton");
        wait(0.2f);
        click("Steak");
        click("Juicer");
        wait(0.2f);
        // After 0.2 seconds the steak is already cooked and the juice is already in its holder,
        // far quicker than normal cooking.
        Assert.Equal("steak_1_cooked", sprite("Steak(Clone)"));
        Assert.False(find<Table1_ReadyToServeItemHolder>("JuiceHolder1").isFree);
    }

    [Fact]
    public void aBoostNotTurnedOnChangesNothingInTheKitchen()
    {
        // A boost in stock but never clicked must not act, whatever the stock.
        start((GameConstants.levelNumber, 18), (GameConstants.numberOfInstantCookBoosts, 1));
        click("Level1");
        click("PlayButton");
        wait(0.2f);
        click("Steak");
        wait(0.2f);
        // Without the boost the steak is still cooking at 0.2 seconds.
        Assert.Equal("steak_1_cooking", sprite("Steak(Clone)"));
        Assert.False(find<Customer>("Customer1").noAngryMode);
    }

    [Fact]
    public void noBurnNoAngryAndDoubleCoinsTakeEffectInTheKitchen()
    {
        start((GameConstants.levelNumber, 18), (GameConstants.numberOfNoBurnBoosts, 1), (GameConstants.numberOfCustomerBoosts, 1), (GameConstants.numberOfDoubleCoinsBoosts, 1));
        click("Level1");
        click("SaveBurnBoost");
        click("NoAngryCustomerBoost");
        click("DoubleCoinsBoost");
        click("PlayButton");
        wait(0.2f);
        click("Steak");
        // Sixty seconds is longer than both the burn time and a customer's patience, so this one
        // wait tests no-burn and no-angry together.
        wait(60);
        Assert.Equal("steak_1_cooked", sprite("Steak(Clone)"));
        Customer customer = find<Customer>("Customer1");
        Assert.True(customer.isWaiting);
        // The customer still waits with 44 left, so the no-angry boost stops the patience timer
        // from running down.
        Assert.Equal(44, customer.timeOfCustomer);
        table.getAndSetTargetesThing(10, 1, false);
        // A reward of 10 passed to getAndSetTargetesThing shows as 20 in the kitchen, the doubling
        // from double coins.
        Assert.Equal("20", text("KitchenCoinsText"));
    }
}

/*
 * Plays level kitchens from start to end: cooking and serving steaks, combos, toppings and the
 * dustbin, angry customers, burnt food, cupcakes, the customer pool and tutorials. Each test
 * starts from saved PlayerPrefs and drives the game through clicks and timed waits; play adds 1.5
 * seconds so the first customer is seated before the test acts. The waits are set just before or
 * just after the game's cooking, burning and patience times, so each check lands on one side of a
 * timer.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KitchenTests : GameTest
{
    const string steak = "TABLE1_STEAK";

    [Fact]
    public void aLevelPlayedToItsEndPaysAndOpensTheNextLevel()
    {
        start();
        play(1);
        // Starting a level costs one energy: 5 at first start, 4 here.
        Assert.Equal("4", GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME.ToString());
        cookSteakOnPlate();
        click("Plate1");
        wait(2);
        cookSteakOnPlate();
        click("Plate1");
        wait(1.5f);
        // Two steaks at 10 coins each make 20.
        Assert.Equal("Level complete! +20 coins", text("LevelEndText"));
        wait(3.5f);
        Assert.Equal(20, GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
        // The saved level number counts completed levels, so 1 means level 1 is done and level 2
        // opens.
        Assert.Equal(1, saved(GameConstants.levelNumber));
        Assert.Equal("level_open", sprite("Level2"));
        Assert.Equal("Level 2", text("TargetLevelText"));
    }

    [Fact]
    public void aPlateGoesToTheFirstWaitingCustomerWhoOrderedItAndComesBackEmpty()
    {
        start();
        play(1);
        Customer first = find<Customer>("Customer1");
        click("Plate1");
        wait(0.1f);
        // Clicking an empty plate sends nothing to the customer.
        Assert.True(shown("Plate1"));
        cookSteakOnPlate();
        Assert.Equal(steak, find<Plate>("Plate1").idOfProduct);
        click("Plate1");
        // The order is marked served as soon as the plate is clicked, before the plate comes back.
        Assert.Equal("Order Served", first.orderID[0]);
        wait(0.5f);
        Assert.Equal(10, first.rewardOfItems);
        Assert.False(find<Plate>("Plate1").isMainItemPlaced);
        Assert.False(shown("Plate1Main"));
        Assert.False(first.isWaiting);
    }

    [Fact]
    public void aQuickSecondServeEarnsComboCoins()
    {
        start();
        play(1);
        cookSteakOnPlate();
        cookSteakOnPlate();
        click("Plate1");
        wait(0.5f);
        Assert.Equal("10", text("KitchenCoinsText"));
        click("Plate2");
        wait(0.5f);
        // The second serve adds 20, ten more than the steak's 10, because it came quickly after
        // the first.
        Assert.Equal("30", text("KitchenCoinsText"));
    }

    [Fact]
    public void aPlateNobodyTakesGoesToTheDustbinOnTheSecondTap()
    {
        start((GameConstants.levelNumber, 4));
        play(5);
        cookSteakOnPlate();
        click("Cucumber");
        Assert.Equal(steak + "TABLE1_CUCUMBER", find<Plate>("Plate1").idOfProduct);
        // Steak at 10 plus cucumber gives 13.
        Assert.Equal(13, find<Plate>("Plate1").priceOfServingItem);
        click("Plate1");
        Assert.True(find<Plate>("Plate1").isMainItemPlaced);
        // The first tap on a plate nobody ordered leaves it in place and records no failure.
        Assert.Equal("", text("SideTargetText"));
        click("Plate1");
        // The second tap throws it away and fails the side target.
        Assert.Equal("Failed: Don't DISPOSE any item!", text("SideTargetText"));
        wait(0.4f);
        Assert.False(find<Plate>("Plate1").isMainItemPlaced);
    }

    [Fact]
    public void toppingsGoOnByTheRulesAndOneNoPlateTakesIsThrownAway()
    {
        start((GameConstants.levelNumber, 10));
        play(11);
        click("Tomato");
        wait(0.1f);
        // A topping with no steak on the plate is not placed.
        Assert.False(shown("Tomato(Clone)"));
        cookSteakOnPlate();
        Plate plate = find<Plate>("Plate1");
        click("RedSauce");
        click("BrownSauce");
        // Sauces are refused before a topping is on the steak.
        Assert.Equal(steak, plate.idOfProduct);
        click("Tomato");
        click("BrownSauce");
        Assert.Equal(steak + "TABLE1_TOMATO", plate.idOfProduct);
        click("RedSauce");
        click("Cucumber");
        // Brown sauce is refused after tomato, red sauce is taken, and cucumber is refused once a
        // sauce is on.
        Assert.Equal(steak + "TABLE1_TOMATOTABLE1_RED_SAUCE", plate.idOfProduct);
        Assert.Equal(15, plate.priceOfServingItem);
        wait(0.4f);
        Assert.Equal("tomato_plate", sprite("Plate1AdOn1"));
        Assert.Equal("redsauce_plate", sprite("Plate1AdOn2"));
        // The refused cucumber is thrown away, not left in the kitchen.
        Assert.False(shown("Cucumber(Clone)"));
    }

    [Fact]
    public void aCustomerWhoseTimeRunsOutLeavesAngryAndTheLevelFails()
    {
        start();
        play(1);
        // At 43 seconds the customer shows the hurry-up animation, and by 44 seconds the angry
        // one.
        wait(43);
        Customer first = find<Customer>("Customer1");
        Assert.Equal(GameConstants.hyAnimCustomer, first.GetComponent<Animator>().GetInteger(GameConstants.customerState));
        wait(1);
        Assert.Equal(GameConstants.angryAnimCustomer, first.GetComponent<Animator>().GetInteger(GameConstants.customerState));
        Assert.Equal("Failed: No Customer should get ANGRY!", text("SideTargetText"));
        wait(4);
        Assert.Equal("Level failed! +0 coins", text("LevelEndText"));
        wait(3.5f);
        // A failed level saves no progress and pays no coins.
        Assert.Equal(0, saved(GameConstants.levelNumber));
        Assert.False(shown("TargetScreen"));
    }

    [Fact]
    public void aSteakLeftOnTheStoveBurnsAndGoesToTheDustbin()
    {
        start();
        play(1);
        click("Steak");
        click("Steak");
        // The level has one stove, so the second steak click adds nothing while the first steak
        // cooks.
        Assert.Equal(1, find<Transform>("Stove1").childCount);
        // Eleven seconds passes both the cooking and the burning time.
        wait(11);
        Assert.Equal("steak_1_burnt", sprite("Steak(Clone)"));
        Assert.Equal("Failed: No Item should BURN!", text("SideTargetText"));
        click("Steak(Clone)");
        wait(0.4f);
        Assert.False(shown("Steak(Clone)"));
        // The burnt steak goes to the dustbin and frees the stove.
        Assert.Equal(0, find<Transform>("Stove1").childCount);
    }

    [Fact]
    public void aCupcakeCalmsTheWaitingCustomerWithTheLeastTimeLeft()
    {
        start();
        click("Level1");
        click("PlayButton");
        wait(0.2f);
        CustomerManager customers = find<CustomerManager>("Table1");
        // Only 0.2 seconds after play, before the 1.5-second seat-up that play allows for, so the
        // value changes once the first customer is waiting.
        Assert.Equal(10, customers.isAnyCustomerWaiting());
        wait(4);
        Assert.Equal(0, customers.isAnyCustomerWaiting());
        customers.giveCupCakeToCustomer(new GameObject("CupCake"), 0);
        wait(0.5f);
        // The cupcake sets the customer's time back above 43.5, near full patience, and is used
        // up.
        Assert.True(customers.customerOnTableList[0].timeOfCustomer > 43.5f);
        Assert.Equal(1, customers.isAnyCustomerWaiting());
        Assert.False(shown("CupCake"));
    }

    [Fact]
    public void onLevel1ACustomerWhoLeavesOutOfTurnStaysInThePool()
    {
        start();
        // The level gets four customers so that one can leave out of turn while others are still
        // unsent.
        find<Level>("Level1").totalCustomers = 4;
        play(1);
        CustomerManager customers = find<CustomerManager>("Table1");
        // Cupcakes keep the first customer waiting, so the second leaves, then the third, sent
        // in its place, leaves while the second is not yet sent again.
        wait(40);
        customers.giveCupCakeToCustomer(new GameObject("CupCake"), 0);
        wait(40);
        customers.giveCupCakeToCustomer(new GameObject("CupCake"), 0);
        wait(15);
        // Three different customers appear although one left out of turn.
        Assert.Equal(3, customers.customer.Distinct().Count());
    }

    [Fact]
    public void tutorialStepsShowOnTheLevelsThatNameThem()
    {
        start();
        play(1);
        Assert.Equal("Tap on steak.", text("TutorialText"));
        Assert.Equal(find<Transform>("Steak").position.x, find<Transform>("TutorialHand").position.x);
        click("Steak");
        Assert.Equal("Tap on cooked steak", text("TutorialText"));
        // 5.2 seconds is just past the 5-second cooking time of the first stove.
        wait(5.2f);
        click("Steak(Clone)");
        Assert.Equal("Tap on plate", text("TutorialText"));
        click("Plate1");
        // The hand and the text go away once the plate step is done.
        Assert.False(shown("TutorialHand"));
        Assert.False(shown("TutorialText"));

        start((GameConstants.levelNumber, 4));
        play(5);
        // Level 5 shows no tutorial until the cucumber step is reached.
        Assert.False(shown("TutorialText"));
        cookSteakOnPlate();
        click("Cucumber");
        Assert.Equal("Tap on cucumber", text("TutorialText"));
    }
}

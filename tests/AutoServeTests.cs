/*
 * Checks the auto-serve boost from the player's side through GameTest's helpers. Each test starts
 * from the GameConstants values it names, opens a level, clicks named objects, and asserts on what
 * is shown, on texts, on Time.timeScale and on GameEconomy's counters. The cases are: a bought
 * boost serving a ready plate by itself and then needing a new purchase; the free first use on
 * level 18; buying with too few gems and then with enough; and a level below 18, where the button
 * is transparent and ignores clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AutoServeTests : GameTest
{
    [Fact]
    public void turnedOnAReadyPlateGoesToItsCustomerByItself()
    {
        start((GameConstants.isautoServeCustomersUnlocked, 1), (GameConstants.numberOfAutoServeCustomerBoosts, 1));
        play(1);
        click("AutoServe");
        Assert.True(shown("AutoServeActive"));
        // Turning the boost on uses up one of the stored boosts, so the single boost given at
        // start leaves 0.
        Assert.Equal(0, GameEconomy.instance.SET_GET_TOTAL_BOOST_AUTO_SERVE_CUSTOMER);
        cookSteakOnPlate();
        wait(0.5f);
        // Half a second after the steak is cooked, the coins read 10 and the plate is empty, with
        // no click on the customer.
        Assert.Equal("10", text("KitchenCoinsText"));
        Assert.False(find<Plate>("Plate1").isMainItemPlaced);

        find<AutoServeCustomerBoost>("AutoServe").unBoostItem();
        click("AutoServe");
        Assert.True(shown("AutoServeBuyDialogue"));
        Assert.Equal(0, GameEconomy.instance.SET_GET_TOTAL_BOOST_AUTO_SERVE_CUSTOMER);
    }

    [Fact]
    public void theFirstTimeOnLevel18ItIsFree()
    {
        start((GameConstants.levelNumber, 17), (GameConstants.totalGems, 7));
        play(18);
        Assert.Equal(0, Time.timeScale);
        Assert.True(shown("AutoServeHighlight"));
        click("AutoServe");
        Assert.Equal("0", text("AutoServePrice"));
        wait(0.5f);
        click("AutoServeFreeButton");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(7, GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME);
        Assert.True(shown("AutoServeActive"));
        Assert.False(shown("AutoServeHighlight"));
    }

    [Fact]
    public void withTooFewGemsItSaysWhatIsMissingAndOffersTheShop()
    {
        start((GameConstants.isautoServeCustomersUnlocked, 1), (GameConstants.totalGems, 5));
        play(1);
        click("AutoServe");
        // The message shows the price less the gems held. The purchase below shows the price is 20
        // (25 - 20 = 5), so 5 gems leave 15 missing.
        Assert.Equal("Need 15", text("AutoServeNeed"));
        Assert.True(shown("AutoServeShopButton"));
        Assert.False(shown("AutoServeBuyButton"));
        wait(0.5f);
        Assert.Equal(0, Time.timeScale);
        click("AutoServeShopButton");
        Assert.True(shown("KitchenShopDialogue"));
        Assert.Equal(5, GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME);
        Assert.False(shown("AutoServeActive"));
        wait(0.5f);

        GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME = 25;
        click("AutoServe");
        wait(0.5f);
        click("AutoServeBuyButton");
        Assert.Equal(5, GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME);
        Assert.Equal("5", text("KitchenGemsText"));
        Assert.True(shown("AutoServeActive"));
    }

    [Fact]
    public void belowLevel18AndNeverUnlockedItTakesNoClick()
    {
        start();
        play(1);
        Assert.Equal(0, find<Image>("AutoServe").color.a);
        click("AutoServe");
        Assert.False(shown("AutoServeBuyDialogue"));
        Assert.False(shown("AutoServeInfoDialogue"));
    }
}

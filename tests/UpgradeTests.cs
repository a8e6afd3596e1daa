/*
 * Checks upgrades bought on the level screen with coins or gems and what each changes in the
 * kitchen: the steak's price and sprites, and the stove count and cooking and burning times. Each
 * purchase is made by clicking the item, reading the dialogue, and clicking a buy button. It also
 * covers too little money and the last stage, where an item shows finished and can't be bought.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UpgradeTests : GameTest
{
    [Fact]
    public void buyingTheSteakWithCoinsRaisesItsPriceInTheKitchen()
    {
        start((GameConstants.totalCoins, 700));
        // 700 coins covers the 600-coin steak upgrade, so it is marked as recommended.
        Assert.True(shown("SteakUpgradeRecommended"));
        click("SteakUpgrade");
        Assert.Equal("Steak stage 1", text("UpgradeNameText"));
        Assert.Equal("600", text("UpgradeCoinsText"));
        Assert.Equal("40", text("UpgradeGemsText"));
        Assert.Equal("10 -> 12", text("AdvantageText"));
        Assert.Equal("1 -> 1", text("QuantityText"));
        click("BuyWithCoinsButton");
        // 700 minus 600 leaves 100, and the next stage costs 1000.
        Assert.Equal("100", text("CoinsText"));
        Assert.Equal("1000", text("SteakUpgradeCoins"));
        Assert.Equal("SteakUpgrade_stage_2", sprite("SteakUpgrade"));
        Assert.Equal("steak_order_2", ProductsGame.instance.table1SteakSprite.name);
        Assert.False(shown("UpgradeDialogue"));
        Assert.False(shown("SteakUpgradeRecommended"));

        play(1);
        Assert.Equal("steak_raw_2", sprite("Steak"));
        cookSteakOnPlate();
        // The upgraded steak sells at 12 instead of 10.
        Assert.Equal(12, find<Plate>("Plate1").priceOfServingItem);
        Assert.Equal("steak_order_2", sprite("TABLE1_STEAK"));
    }

    [Fact]
    public void buyingTheStoveWithGemsGivesAStoveAndQuickerCooking()
    {
        start((GameConstants.totalGems, 50));
        click("StoveUpgrade");
        Assert.Equal("5 -> 4", text("AdvantageText"));
        Assert.Equal("1 -> 2", text("QuantityText"));
        click("BuyWithGemsButton");
        // 50 gems minus the stove's price leaves 14, so the stove costs 36 gems.
        Assert.Equal("14", text("GemsText"));
        Assert.Equal(4, GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE);
        // Cooking falls from 5 to 4 seconds, and burning happens at 9.
        Assert.Equal(9, GameEconomy.instance.TIMER_OF_BURNING_TABLE_1_PATTY_STOVE);

        play(1);
        Assert.True(shown("Stove2"));
        Assert.False(shown("Stove3"));
        click("Steak");
        click("Steak");
        wait(3.9f);
        // At 3.9 seconds the steak is not yet cooked, and it is by 4.1.
        Assert.Equal("steak_1_cooking_more", sprite("Steak(Clone)"));
        wait(0.2f);
        Assert.Equal("steak_1_cooked", sprite("Steak(Clone)"));
    }

    [Fact]
    public void tooFewCoinsOrGemsBuyNothing()
    {
        start((GameConstants.totalCoins, 100), (GameConstants.totalGems, 10));
        Assert.False(shown("SteakUpgradeRecommended"));
        click("SteakUpgrade");
        click("BuyWithCoinsButton");
        // 600 minus the 100 held gives 500 more coins needed.
        Assert.Equal("Need 500 more coins", text("UpgradeMessageText"));
        click("BuyWithGemsButton");
        // 40 minus the 10 held gives 30 more gems needed.
        Assert.Equal("Need 30 more gems", text("UpgradeMessageText"));
        Assert.Equal(0, saved(GameConstants.upgradeTable1Steak));
        Assert.Equal(100, GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.Equal(10, GameEconomy.instance.SET_GET_TOTAL_GEMS_OF_GAME);
    }

    [Fact]
    public void theLastStageShowsFinishedAndSellsNoMore()
    {
        start((GameConstants.totalCoins, 3100));
        LevelAndUpgradeManager manager = find<LevelAndUpgradeManager>("Managers");
        Assert.True(manager.isAnyRecomendationAvailabe());
        foreach (string item in new[] { "SteakUpgrade", "SteakUpgrade", "StoveUpgrade" })
        {
            click(item);
            click("BuyWithCoinsButton");
        }
        Assert.False(manager.checkIsAllItemsUpgraded());
        click("StoveUpgrade");
        click("BuyWithCoinsButton");
        // Four coin purchases leave 50 of the 3100 coins.
        Assert.Equal(50, GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);
        Assert.True(manager.checkIsAllItemsUpgraded());
        Assert.False(manager.isAnyRecomendationAvailabe());
        Assert.True(shown("SteakUpgradeFinished"));
        Assert.False(shown("SteakUpgradeCoins"));
        // A finished item's button is disabled, so clicking it opens no dialogue.
        Assert.False(find<Button>("SteakUpgrade").enabled);
        click("SteakUpgrade");
        Assert.False(shown("UpgradeDialogue"));

        click("Level1");
        // The last steak stage's dish sprite is shown on the target screen.
        Assert.Equal("steak_order_3", sprite("SteakDish"));
    }
}

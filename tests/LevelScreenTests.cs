/*
 * Checks the level-selection screen: saved coins, gems, energy and open levels are shown, and
 * locked levels or no energy give a message in place of the target screen. It also checks the
 * saved request that opens the target screen, loading with an ad on every sixth load, and whether
 * sound and music play depending on their saved status. Expected output is read from texts,
 * sprites and console lines printed while a click runs.
 */
using UnityEngine;
using Xunit;

public class LevelScreenTests : GameTest
{
    [Fact]
    public void firstStartGivesEnergyOnceAndShowsSavedValuesAndOpenLevels()
    {
        start((GameConstants.totalCoins, 70), (GameConstants.totalGems, 9));
        Assert.Equal("70", text("CoinsText"));
        Assert.Equal("9", text("GemsText"));
        // Energy 5 is given only on the first start; after a restart the saved 2 is kept.
        Assert.Equal("5", text("EnergyText"));
        Assert.Equal("level_open", sprite("Level1"));
        Assert.Equal("level_locked", sprite("Level2"));
        Assert.True(shown("RemoveAdsButton"));

        GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = 2;
        GameEconomy.instance.setPreffrenceValue(GameConstants.levelNumber, 3);
        restart();
        Assert.Equal("2", text("EnergyText"));
        // Three levels completed, so level 4 is open and level 5 is locked.
        Assert.Equal("level_open", sprite("Level4"));
        Assert.Equal("level_locked", sprite("Level5"));
    }

    [Fact]
    public void boughtRemoveAdsHidesItsButton()
    {
        start((GameConstants.isRemoveAds, 1));
        Assert.False(shown("RemoveAdsButton"));
    }

    [Fact]
    public void choosingAnOpenLevelSavesItsTargetsAndShowsThem()
    {
        start((GameConstants.levelNumber, 4));
        click("Level5");
        Assert.Equal(5, saved(GameConstants.selectedLevelNumber));
        // Choosing a level saves its target of 2, total of 3 and 40-second customer time before
        // play.
        Assert.Equal(2, saved(GameConstants.selectedLevelTargetCustomers));
        Assert.Equal(3, saved(GameConstants.selectedLevelTotalCustomers));
        Assert.Equal(40, saved(GameConstants.selectedLevelTimeOfCustomer));
        Assert.Equal("Level 5", text("TargetLevelText"));
        Assert.Equal("Serve 2 of 3 customers", text("TargetCustomersText"));
        click("CloseTargetButton");
        Assert.False(shown("TargetScreen"));
    }

    [Fact]
    public void lockedLevelOrNoEnergyShowsWhyInsteadOfTheTargetScreen()
    {
        start();
        click("Level3");
        // The message names the level that must be completed first.
        Assert.Equal("Complete Level 2 to unlock!", text("MessageDialogueText"));
        Assert.False(shown("TargetScreen"));

        GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = 0;
        click("Level1");
        Assert.Equal("Not enough energy to play!", text("MessageDialogueText"));
        Assert.False(shown("TargetScreen"));
    }

    [Fact]
    public void savedRequestOpensTheTargetScreenOnceWhileThereIsEnergy()
    {
        start((GameConstants.shouldTargetScreenOn, 1), (GameConstants.selectedLevelNumber, 2));
        Assert.Equal("Level 2", text("TargetLevelText"));
        // The request flag is reset to 0 once it is used, so a restart does not show the target
        // screen again.
        Assert.Equal(0, saved(GameConstants.shouldTargetScreenOn));
        restart();
        Assert.False(shown("TargetScreen"));

        PlayerPrefs.SetInt(GameConstants.shouldTargetScreenOn, 1);
        GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = 0;
        restart();
        // Even with the flag set, zero energy keeps the target screen closed.
        Assert.False(shown("TargetScreen"));
    }

    [Fact]
    public void playLoadsTheKitchenThroughTheLoadingScreenWithAnAdEverySixthLoad()
    {
        // With the ads counter at 6, this load shows an interstitial ad.
        start((GameConstants.adsCounter, 6));
        string printed = printedBy(() =>
        {
            click("Level1");
            click("PlayButton");
            Assert.True(shown("LoadingScreen"));
            wait(0.07f);
            Assert.EndsWith("%", text("LoadingText"));
            wait(0.2f);
        });
        Assert.Contains("ad: interstitial", printed);
        // The counter goes back to 1 after the ad.
        Assert.Equal(1, saved(GameConstants.adsCounter));
        Assert.True(shown("Table1"));
        // The level screen is replaced by the kitchen once loading ends.
        Assert.False(shown("Levels"));
    }

    [Fact]
    public void soundAndMusicPlayOnlyWhileTheirSavedStatusIsOn()
    {
        Assert.Contains("music: level_selection_music", printedBy(() => start()));
        Assert.Contains("sound: button", printedBy(() => click("Level1")));
        string printed = printedBy(() =>
        {
            start((GameConstants.soundStatus, 0), (GameConstants.musicStatus, 0));
            click("Level1");
        });
        Assert.DoesNotContain("music:", printed);
        // With both statuses at 0, neither music nor button sounds print anything.
        Assert.DoesNotContain("sound:", printed);
    }

    [Fact]
    public void levelManagerCallsShowTheirTextsAndAddCoins()
    {
        start((GameConstants.totalCoins, 30), (GameConstants.keyGot, 4));
        LevelManager levels = find<LevelManager>("Managers");
        levels.addCoins(25);
        levels.addCoins(5);
        // 30 saved coins plus 25 and 5 give 60, both on screen and in the economy.
        Assert.Equal("60", text("CoinsText"));
        Assert.Equal(60, GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME);

        levels.updateKeys();
        Assert.Equal("4", text("KeysText"));
        levels.changeScrollValue(levels.level[19]);
        // Scrolling to the twentieth level moves the scrollbar to its end, 1.
        Assert.Equal(1f, find<UnityEngine.UI.Scrollbar>("LevelScroll").value);
        levels.showNoJobAvailableDialogue();
        Assert.Equal("No job available right now. Come back later!", text("MessageDialogueText"));
        levels.ShowWhyLevelCantOpenAssetBundle();
        Assert.Equal("This level is still downloading. Try again soon!", text("MessageDialogueText"));
        levels.levelAndUpgradeManager.openShopDialogue();
        Assert.True(shown("ShopDialogue"));
    }
}

/*
 * Drives the level selection screen. Start shows a banner ad, grants starting energy on first run,
 * switches to the level selection music, refreshes the coin, gem and energy displays and starts
 * the level animations. The remaining methods relay requests from levels and upgrade items to the
 * UI or upgrade managers. loadScene shows the loading screen while a coroutine loads the next
 * scene asynchronously and counts loads for interstitial ads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class LevelAndUpgradeManager : MonoBehaviour
{
    [Header("Managers")]
    public UpgradesAndLevelUI upgradesAndLevelUI;
    public LevelManager levelManager;
    public UpgradeItemsManager upgradeItemsManager;
    public BoostsManager BoostsManager;
    public EnergyHandler energyHandler;

    [Header("GameObjects")]
    public GameObject loadingScreen;
    public Image fillLoadingImage;
    public Text LoadingText;

    [Header("Other Variables")]
    public int worldNumber;

   
    void Start()
    {
        ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.BottomSmart);
        // The flag defaults to 0, so the energy grant runs only until the flag has been stored as
        // 1.
        if (PlayerPrefs.GetInt(GameConstants.firstTimeGiveAssets, 0) == 0)
        {
            PlayerPrefs.SetInt(GameConstants.firstTimeGiveAssets, 1);
            GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME = energyHandler.energyBuyAndAdd;
        }
        SoundManager._instance.changeTrack(SoundManager._instance.levelSelectionMusic);
        upgradesAndLevelUI.showCoins();
        upgradesAndLevelUI.showGems();
        energyHandler.showEnergy();
        enableLevels();
        upgradesAndLevelUI.offButtonOfRemoveAds();

    }

    private void enableLevels()
    {
        levelManager.playAnimationsOfLevel();
    }

    public void ShowWhyLevelCantOpen(int requiredKeys, bool isLevel)
    {
        upgradesAndLevelUI.ShowWhyLevelCantOpen( requiredKeys, isLevel);
    }

    public void ShowWhyLevelCantOpenAssetBundle()
    {
        upgradesAndLevelUI.ShowWhyLevelCantOpenAssetBundle();
    }

    public void showTargetScreen()
    {
        upgradesAndLevelUI.showTargetScreen();
    }

    public void updateKeys()
    {
        upgradesAndLevelUI.updateKeys();
    }
    public void showCoins()
    {
        upgradesAndLevelUI.showCoins();
    }
    public void showNoJobAvailableDialogue()
    {
        upgradesAndLevelUI.showNoJobAvailableDialogue();
    }
    public void showGems()
    {
        upgradesAndLevelUI.showGems();
    }
    public void showEnergyLowMsg()
    {
        upgradesAndLevelUI.showEnergyLowMsg();
    }
    public bool checkIsAllItemsUpgraded()
    {
        return upgradeItemsManager.checkIsAllItemsUpgraded();
    }

    public bool isAnyRecomendationAvailabe()
    {
        return upgradeItemsManager.isAnyRecomendationAvailabe();
    }

    public void clickOnItemForUpgrade(GameObject upgradedItem)
    {
        upgradesAndLevelUI.clickOnItemForUpgrade(upgradedItem);
    }

    public void hideTargetScreen()
    {
        upgradesAndLevelUI.hideTargetScreen();
    }

    public void openShopDialogue()
    {
        upgradesAndLevelUI.openShopDialogue();
    }

    public void upgradeAllITemStatus()
    {
        upgradeItemsManager.upgradeAllITemStatus();
    }

    public void loadScene(string sceneName)
    {
        loadingScreen.SetActive(true);
        StartCoroutine(loadSceneThroughAsync(sceneName));
    }
    /// <summary>
    /// The load counter is kept in PlayerPrefs across loads: when it reaches 6 an interstitial is
    /// shown and the counter restarts at 0, then it is incremented and saved. Starting from 0,
    /// loads store 1 to 6; the next load reads 6, shows an ad and stores 1, so from then on an ad
    /// appears on every sixth load.
    /// </summary>
    IEnumerator loadSceneThroughAsync(string sceneName)
    {
        ElneRexAds.Hide_Banner();
        int adsCounter = PlayerPrefs.GetInt(GameConstants.adsCounter);
        if (adsCounter >= 6)
        {
            adsCounter = 0;
            ElneRexAds.Show_Interstatial();
        }
        adsCounter++;
        PlayerPrefs.SetInt(GameConstants.adsCounter,adsCounter);

        AsyncOperation asyncOperation = SceneManager.LoadSceneAsync(sceneName);

        // Updates the percentage text and fill image once per frame from the operation's progress
        // until loading finishes; a progress of 0.5 shows as 50%.
        while (!asyncOperation.isDone)
        {
            LoadingText.text = (asyncOperation.progress * 100).ToString() + "%";
            fillLoadingImage.fillAmount = asyncOperation.progress;
            yield return null;
        }
    }
}

/*
 * Sets up the level buttons of the selection screen and relays their requests to
 * LevelAndUpgradeManager. playAnimationsOfLevel numbers each level by its array position and lets
 * it animate against the highest unlocked level read from GameEconomy. It runs on screen start
 * through LevelAndUpgradeManager and again when a level is chosen. The scrollbar used is picked by
 * the manager's worldNumber.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    [Header("Scripts")]
    public LevelAndUpgradeManager levelAndUpgradeManager;
    public Level[] level;
    public Scrollbar[] scrollValueBar;

    [Header("Other Variables")]
    public bool isPressed;
    public bool isLoadedAssetBundles;
    void Start()
    {

    }

    /// <summary>
    /// Jumps the current world's scrollbar straight to the level's stored scroll value.
    /// </summary>
    public void changeScrollValue(Level level)
    {
        scrollValueBar[levelAndUpgradeManager.worldNumber].value = level.valueOfScroll;
    }
    IEnumerator changeValueOfScroll(Level level)
    {
        Debug.Log(scrollValueBar[levelAndUpgradeManager.worldNumber].value + "     " + level.valueOfScroll);
        yield return new WaitForSeconds(2.0f);
        scrollValueBar[levelAndUpgradeManager.worldNumber].value = level.valueOfScroll;
        Debug.Log(scrollValueBar[levelAndUpgradeManager.worldNumber].value + "     " + level.valueOfScroll);
    }

    public void ShowWhyLevelCantOpen(int requiredKeys, bool isLevel)
    {
        levelAndUpgradeManager.ShowWhyLevelCantOpen(requiredKeys, isLevel);
    }

    public void ShowWhyLevelCantOpenAssetBundle()
    {
        levelAndUpgradeManager.ShowWhyLevelCantOpenAssetBundle();
    }

    /// <summary>
    /// Levels get 1-based numbers from their array order, so level[0] becomes level 1.
    /// </summary>
    public void playAnimationsOfLevel()
    {
        int levelUnlocked = GameEconomy.instance.getPreffrenceValue(GameConstants.levelNumber);
        for (int i = 0; i < level.Length; i++)
        {
            level[i].levelNumber = i + 1;
            level[i].playAnimations(levelUnlocked);
        }

        // The target screen opens at most once per setting of the flag: it needs the stored flag
        // at 1 and energy above 0, and the flag is cleared before the screen is shown.
        if (PlayerPrefs.GetInt(GameConstants.shouldTargetScreenOn,0) == 1 && GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME > 0)
        {
            PlayerPrefs.SetInt(GameConstants.shouldTargetScreenOn, 0);
            levelAndUpgradeManager.showTargetScreen();
        }


    }

    public void updateKeys()
    {
        levelAndUpgradeManager.updateKeys();
    }

    public void addCoins(int coins)
    {
        SoundManager._instance.coinsSubtractSound();
        // The setter stores what it is given, so the amount is added to the total first.
        GameEconomy.instance.SET_GET_TOTAL_COINS_OF_GAME += coins;
        levelAndUpgradeManager.showCoins();
    }


    /// <summary>
    /// isPressed lets only the first call through. That call stores 1 under the levelNumber key
    /// with levelNumber + 1 appended, so a levelNumber of 3 appends 4, and then replays the level
    /// animations.
    /// </summary>
    public void LoadingScreen(int levelNumber)
    {
        if (!isPressed)
        {
            PlayerPrefs.SetInt(GameConstants.levelNumber + (levelNumber + 1), 1);
            isPressed = true;
            playAnimationsOfLevel();
        }

    }

    public void showTargetScreen()
    {
        levelAndUpgradeManager.showTargetScreen();
    }
    public void showNoJobAvailableDialogue()
    {
        levelAndUpgradeManager.showNoJobAvailableDialogue();
    }
    public void showCoins()
    {
        levelAndUpgradeManager.showCoins();
    }
    public void showGems()
    {
        levelAndUpgradeManager.showGems();
    }

    public void showEnergyLowMsg()
    {
        levelAndUpgradeManager.showEnergyLowMsg();
    }
}

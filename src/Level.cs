using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// A level button on the level screen, with the targets of its level.
/// </summary>
public class Level : MonoBehaviour, IPointerClickHandler
{
    [Header("Managers")]
    public LevelManager levelManager;

    [Header("UI")]
    public Sprite openImage;
    public Sprite lockedImage;
    public Text levelText;

    [Header("Targets")]
    public int targetCustomers;
    public int totalCustomers;
    public int timeOfCustomer;

    [Header("Other Variables")]
    public int levelNumber;
    public float valueOfScroll;
    private bool isOpen;

    /// <summary>
    /// levelUnlocked is the number of levels done: level 1 is always open, and each level done
    /// opens the one after it.
    /// </summary>
    public void playAnimations(int levelUnlocked)
    {
        isOpen = levelNumber <= levelUnlocked + 1;
        GetComponent<Image>().sprite = isOpen ? openImage : lockedImage;
        levelText.text = levelNumber.ToString();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        SoundManager._instance.buttonSound(1);
        if (!isOpen)
        {
            levelManager.ShowWhyLevelCantOpen(levelNumber - 1, true);
        }
        else if (GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME <= 0)
        {
            levelManager.showEnergyLowMsg();
        }
        else
        {
            PlayerPrefs.SetInt(GameConstants.selectedLevelNumber, levelNumber);
            levelManager.showTargetScreen();
        }
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the tutorial hand and the step text. An id such as "T1_A2" names step 2 of
/// GameConstants.tutorialText, and the hand goes to stepTargets[2].
/// </summary>
public class Tutorial : MonoBehaviour
{
    public static Tutorial instance;

    [Header("UI")]
    public GameObject hand;
    public Text stepText;
    public GameObject[] stepTargets;

    void Awake()
    {
        instance = this;
    }

    public void sendIDForTutorial(string id)
    {
        int step = int.Parse(id.Substring(id.IndexOf('A') + 1));
        stepText.text = GameConstants.tutorialText[step];
        stepText.gameObject.SetActive(true);
        MoveHandOnPositionAndClick(stepTargets[step]);
    }

    public void MoveHandOnPositionAndClick(GameObject target)
    {
        hand.transform.position = target.transform.position;
        hand.SetActive(true);
    }

    public void offTutorial()
    {
        hand.SetActive(false);
        stepText.gameObject.SetActive(false);
    }
}

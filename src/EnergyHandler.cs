/*
 * Writes the energy total saved in GameEconomy into its text whenever showEnergy is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnergyHandler : MonoBehaviour
{
    [Header("UI")]
    public Text energyText;

    [Header("Other Variables")]
    public int energyBuyAndAdd;

    public void showEnergy()
    {
        energyText.text = GameEconomy.instance.SET_GET_TOTAL_ENERGY_OF_GAME.ToString();
    }
}

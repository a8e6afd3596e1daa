using UnityEngine;

/// <summary>
/// The kitchen's power-ups reach the customers and the plates through it.
/// </summary>
public class PowerUp : MonoBehaviour
{
    [Header("Managers")]
    public Table table;

    public void autoServePowerUpisActive()
    {
        PlayerPrefs.SetInt(GameConstants.autoServeCustomers, 1);
        table.customerManager.autoServePowerUpisActive();
        table.plateManager.autoServePowerUpisActive();
    }
}

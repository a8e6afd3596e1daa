using UnityEngine;

/// <summary>
/// The sprites of the products that customers order. It lives from the first scene on, so the
/// steak sprite chosen on the level screen is the one orders show in the kitchen.
/// </summary>
public class ProductsGame : MonoBehaviour
{
    public static ProductsGame instance;

    [Header("Sprites")]
    public Sprite table1SteakSprite;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}

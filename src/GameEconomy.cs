/*
 * Every total and setting passes straight through PlayerPrefs by key, and this object caches none
 * of them. Coins, gems, energy and the boost counts read 0 while their key is unset, while prices
 * and stove timers fall back to their starting values. Each SUBTRACT method reads the stored value
 * through its property, subtracts and writes the result back. Other code reaches the object
 * through the static instance that Awake sets.
 */
using UnityEngine;

/// <summary>
/// The saved economy of the game. Every value lives in PlayerPrefs under its GameConstants key,
/// and every SET_GET setter stores the value it is given.
/// </summary>
public class GameEconomy : MonoBehaviour
{
    /// <summary>
    /// Each GameEconomy that wakes overwrites this. Both scenes add one, and since the values live
    /// in PlayerPrefs, either instance gives the same totals.
    /// </summary>
    public static GameEconomy instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// A key that was never set reads as 0.
    /// </summary>
    public int getPreffrenceValue(string key)
    {
        return PlayerPrefs.GetInt(key, 0);
    }

    public void setPreffrenceValue(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// Reads and writes go straight to PlayerPrefs, so two reads return the same value only if
    /// nothing stored in between.
    /// </summary>
    public int SET_GET_TOTAL_COINS_OF_GAME
    {
        get { return PlayerPrefs.GetInt(GameConstants.totalCoins, 0); }
        set { PlayerPrefs.SetInt(GameConstants.totalCoins, value); }
    }

    public int SET_GET_TOTAL_GEMS_OF_GAME
    {
        get { return PlayerPrefs.GetInt(GameConstants.totalGems, 0); }
        set { PlayerPrefs.SetInt(GameConstants.totalGems, value); }
    }

    public void SUBTRACT_TOTAL_GEMS_OF_GAME(int gems)
    {
        // The getter runs and then the setter. For example, with 30 gems stored, subtracting 12
        // writes 18.
        SET_GET_TOTAL_GEMS_OF_GAME -= gems;
    }

    public int SET_GET_TOTAL_ENERGY_OF_GAME
    {
        get { return PlayerPrefs.GetInt(GameConstants.totalEnergy, 0); }
        set { PlayerPrefs.SetInt(GameConstants.totalEnergy, value); }
    }

    /// <summary>
    /// The five boost counts below follow the same pattern: the stored count, 0 when unset, and a
    /// SUBTRACT that writes the difference back.
    /// </summary>
    public int SET_GET_TOTAL_BOOST_INSTANT_COOK
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfInstantCookBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfInstantCookBoosts, value); }
    }

    public void SUBTRACT_TOTAL_BOOST_INSTANT_COOK(int number)
    {
        // For example, 3 stored boosts minus 1 writes 2.
        SET_GET_TOTAL_BOOST_INSTANT_COOK -= number;
    }

    public int SET_GET_TOTAL_BOOST_NO_BURN
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfNoBurnBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfNoBurnBoosts, value); }
    }

    public void SUBTRACT_TOTAL_BOOST_NO_BURN(int number)
    {
        SET_GET_TOTAL_BOOST_NO_BURN -= number;
    }

    public int SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfCustomerBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfCustomerBoosts, value); }
    }

    public void SUBTRACT_TOTAL_BOOST_NO_CUSTOMER_ANGRY(int number)
    {
        SET_GET_TOTAL_BOOST_NO_CUSTOMER_ANGRY -= number;
    }

    public int SET_GET_TOTAL_BOOST_DOUBLE_COINS
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfDoubleCoinsBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfDoubleCoinsBoosts, value); }
    }

    public void SUBTRACT_TOTAL_BOOST_DOUBLE_COINS(int number)
    {
        SET_GET_TOTAL_BOOST_DOUBLE_COINS -= number;
    }

    public int SET_GET_TOTAL_BOOST_AUTO_SERVE_CUSTOMER
    {
        get { return PlayerPrefs.GetInt(GameConstants.numberOfAutoServeCustomerBoosts, 0); }
        set { PlayerPrefs.SetInt(GameConstants.numberOfAutoServeCustomerBoosts, value); }
    }

    public void SUBTRACT_TOTAL_BOOST_AUTO_SERVE_CUSTOMER(int number)
    {
        SET_GET_TOTAL_BOOST_AUTO_SERVE_CUSTOMER -= number;
    }

    // Sale prices and stove timers, with their values before any upgrade.
    public int PRICE_OF_TABLE_1_STEAK
    {
        // An unset key gives the starting price of 10. Once a price is stored, the stored value is
        // returned instead.
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1Steak, 10); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1Steak, value); }
    }

    public int PRICE_OF_TABLE_1_SALAD_TOMATO
    {
        // Tomato and lettuce both start at 3, and the two sauces at 2.
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1_Salad_Tomato, 3); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1_Salad_Tomato, value); }
    }

    public int PRICE_OF_TABLE_1_SALAD_LETTUCE
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1_Salad_Lettuce, 3); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1_Salad_Lettuce, value); }
    }

    public int PRICE_OF_TABLE_1_SAUCE_RED
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1_Sauce_Red, 2); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1_Sauce_Red, value); }
    }

    public int PRICE_OF_TABLE_1_SAUCE_BROWN
    {
        get { return PlayerPrefs.GetInt(GameConstants.priceOfTable1_Sauce_Brown, 2); }
        set { PlayerPrefs.SetInt(GameConstants.priceOfTable1_Sauce_Brown, value); }
    }

    public int TIMER_OF_COOKING_TABLE_1_PATTY_STOVE
    {
        // Until a value is stored, the cooking timer reads 5 and the burning timer reads 6.
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable1CookingPattyStove, 5); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable1CookingPattyStove, value); }
    }

    public int TIMER_OF_BURNING_TABLE_1_PATTY_STOVE
    {
        get { return PlayerPrefs.GetInt(GameConstants.timerOfTable1BurningPattyStove, 6); }
        set { PlayerPrefs.SetInt(GameConstants.timerOfTable1BurningPattyStove, value); }
    }
}

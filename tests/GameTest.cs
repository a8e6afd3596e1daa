using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game the way a player does, through the example's scenes and commands.
/// </summary>
public abstract class GameTest
{
    static string prefsFile;

    /// <summary>
    /// A new game whose PlayerPrefs file holds these values, on the level screen.
    /// </summary>
    protected static void start(params (string key, int value)[] saved)
    {
        prefsFile = Path.GetTempFileName();
        PlayerPrefs.open(prefsFile);
        foreach ((string key, int value) in saved)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Scenes.open(prefsFile);
    }

    protected static void restart() => Scenes.open(prefsFile);

    protected static void click(string name) => Assert.Equal("", Scenes.command("click " + name));

    protected static void wait(float seconds) => Scenes.command("wait " + seconds.ToString(CultureInfo.InvariantCulture));

    /// <summary>
    /// What the stand-ins print (sounds, ads) while the action runs.
    /// </summary>
    protected static string printedBy(Action action)
    {
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        action();
        Console.SetOut(console);
        return printed.ToString();
    }

    protected static bool shown(string name) => GameObject.Find(name) != null;

    protected static T find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static string text(string name) => find<Text>(name).text;

    protected static string sprite(string name) => find<Image>(name).sprite.name;

    protected static int saved(string key) => PlayerPrefs.GetInt(key);

    /// <summary>
    /// From the level screen into the kitchen of this level, with the first customer seated.
    /// </summary>
    protected static void play(int level)
    {
        click("Level" + level);
        click("PlayButton");
        wait(1.5f);
    }

    protected static Table table => find<Table>("Table1");

    /// <summary>
    /// Puts a steak on a stove and, once cooked, on a free plate.
    /// </summary>
    protected static void cookSteakOnPlate()
    {
        click("Steak");
        wait(GameEconomy.instance.TIMER_OF_COOKING_TABLE_1_PATTY_STOVE + 0.2f);
        click("Steak(Clone)");
        wait(0.4f);
    }
}

using System;

/// <summary>
/// The start: opens the level screen with the PlayerPrefs file named by the one argument, then
/// reads commands from standard input (see Scenes.command).
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        Scenes.open(args.Length > 0 ? args[0] : "playerprefs.txt");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.Write(Scenes.command(line));
        }
    }
}

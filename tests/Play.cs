using System;
using UnityEngine;

/// <summary>
/// What the tests press, as a player would, in the example's scenes.
/// </summary>
static class Play
{
    /// <summary>
    /// A clean run with the scene loaded and started.
    /// </summary>
    public static void Menu(string scene = "Level")
    {
        Host.Reset();
        Level.Load(scene);
        Host.Frame(1 / 60f);
    }

    /// <summary>
    /// From the main menu into the game menu, where choose picks the mode, then the countdown
    /// until the round has started.
    /// </summary>
    public static GameFunctions Round(Action choose)
    {
        Menu();
        Level.menuSwitch.SwitchToInGame();
        Host.Run(1);
        choose();
        Level.countdown.StartCountdown();
        Host.Run(1.6f);
        return Level.gameFunctions;
    }

    /// <summary>
    /// Runs frames until a falling shape of the target kind (or of another kind) is there.
    /// </summary>
    public static Transform Shape(GameFunctions round, bool target)
    {
        return Until(() => System.Linq.Enumerable.FirstOrDefault(Program.Shapes(round, target)));
    }

    /// <summary>
    /// Runs frames until find gives something, for at most that many seconds.
    /// </summary>
    public static T Until<T>(Func<T> find, int seconds = 10) where T : class
    {
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            T found = find();
            if (found != null)
            {
                return found;
            }
            Host.Frame(1 / 60f);
        }
        throw new InvalidOperationException("nothing came in " + seconds + " s");
    }

    public static void Tap(Transform transform)
    {
        Host.Touch(transform.position);
        Host.Frame(1 / 60f);
    }
}

using System;
using UnityEngine;

/// <summary>
/// What the tests press, as a player would, in the example's scenes.
/// </summary>
static class Play
{
    /// <summary>
    /// A clean run with "Level" loaded and started.
    /// </summary>
    public static void Menu()
    {
        Host.Reset();
        Level.Load("Level");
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
        for (int frame = 0; frame < 600; frame++)
        {
            Transform shape = System.Linq.Enumerable.FirstOrDefault(Program.Shapes(round, target));
            if (shape != null)
            {
                return shape;
            }
            Host.Frame(1 / 60f);
        }
        throw new InvalidOperationException("no shape falls");
    }

    public static void Tap(Transform transform)
    {
        Host.Touch(transform.position);
        Host.Frame(1 / 60f);
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads "Level", presses what a player presses for an easy round, taps the falling
/// targets for some seconds and one other shape, then taps nothing until game over.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Level.Load("Level");
        Host.Run(0.1f);
        Level.menuSwitch.SwitchToInGame();
        Host.Run(1);
        Level.difficulty.OnEasy();
        Level.countdown.StartCountdown();
        Host.Run(2);

        GameFunctions round = Level.gameFunctions;
        int taps = 0;
        for (int frame = 0; frame < 6 * 60; frame++)
        {
            Transform target = Shapes(round, true).FirstOrDefault();
            if (target != null)
            {
                Host.Touch(target.position);
                taps++;
            }
            Host.Frame(1 / 60f);
        }
        while (!Shapes(round, false).Any())
        {
            Host.Frame(1 / 60f);
        }
        Host.Touch(Shapes(round, false).First().position);
        Host.Frame(1 / 60f);
        for (int frame = 0; frame < 60 * 60 && !Level.menuSwitch.gameOverIsOpen; frame++)
        {
            Host.Frame(1 / 60f);
        }

        Console.WriteLine("target: " + (round.circelIsTarget ? "circel" : round.squareIsTarget ? "square" : "triangle"));
        Console.WriteLine("taps on targets: " + taps);
        Console.WriteLine("score: " + round.scoreText.text);
        Console.WriteLine("life: " + round.lifeText.text);
        Console.WriteLine(round.SpeedText.text);
        Console.WriteLine("easy high score: " + PlayerPrefs.GetInt("HighscoreEasy"));
        Console.WriteLine("game over open: " + Level.menuSwitch.gameOverIsOpen);
    }

    /// <summary>
    /// The falling shapes of the round's target kind, or of the other kinds.
    /// </summary>
    public static IEnumerable<Transform> Shapes(GameFunctions round, bool target)
    {
        IEnumerable<Component> shapes = Enumerable.Empty<Component>();
        if (round.circelIsTarget == target)
        {
            shapes = shapes.Concat(UnityEngine.Object.FindObjectsOfType<circelScript>());
        }
        if (round.squareIsTarget == target)
        {
            shapes = shapes.Concat(UnityEngine.Object.FindObjectsOfType<SquareScript>());
        }
        if (round.triangleIsTarget == target)
        {
            shapes = shapes.Concat(UnityEngine.Object.FindObjectsOfType<TriangleScript>());
        }
        return shapes.Select(s => s.transform);
    }
}

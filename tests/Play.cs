using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game as the start does: scenes from Scenes, frames and input from Commands.</summary>
public static class Play
{
    /// <summary>Loads the scene with no input kept from an earlier test; the listener stays, as in the game.</summary>
    public static void Start(string scene)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.SceneBuilder = Scenes.Build;
        Input.acceleration = Vector3.zero;
        Input.axes.Clear();
        Engine.Load(scene);
    }

    /// <summary>Runs the input lines and returns what the game wrote to the console.</summary>
    public static string Run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (string line in lines)
                Commands.Run(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static string Screen
    {
        get { return string.Join("\n", Engine.guiLines); }
    }

    public static Transform Pose(string name)
    {
        return Engine.Find(name).transform;
    }

    public static Vector3 Velocity(string name)
    {
        return ((Rigidbody) Engine.Find(name).GetComponent(typeof(Rigidbody))).velocity;
    }

    /// <summary>Past the ad splash and the tap-to-play screen.</summary>
    public static void MainMenu()
    {
        Start("Menu");
        Run("click 1200 640", "touch began 10 10");
    }

    /// <summary>MULTIPLAYER, then the random button; returns the output of that click.</summary>
    public static string QuickGame()
    {
        MainMenu();
        return Run("click 900 540", "wait 1", "click 880 200");
    }
}

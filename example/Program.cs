// The start: plays Unity's part for the game's scripts. It loads the first scene (the first
// argument, Menu by default), then runs the input lines of Commands from standard input.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Engine.SceneBuilder = Scenes.Build;
        Engine.Load(args.Length > 0 ? args[0] : "Menu");
        string line;
        while ((line = Console.ReadLine()) != null)
            Commands.Run(line);
    }
}

using System;
using UnityEngine;

/// <summary>
/// Starts the game the way the engine would: the scenes are made in code (see the *Scene files),
/// the first one is loaded once the leading pref lines have given the saved data, and typed
/// commands (see Host) stand for the player, the engine's events, the buttons bound in scenes and
/// the animation events.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Engine.Reset(Environment.GetEnvironmentVariable("GAME_DATA") ?? ".save");
        Scenes.AddAll();
        string start = args.Length > 0 ? args[0] : "Upgrade";
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // pref lines before any other command are the saved data that the game starts with.
            if (start != null && !line.TrimStart().StartsWith("pref "))
            {
                Engine.LoadScene(start);
                start = null;
            }
            if (!Host.Run(line)) break;
        }
    }
}

public static class Scenes
{
    public static void AddAll()
    {
        Engine.AddScene("Upgrade", ShopScene.Make);
        Engine.AddScene("GamePlay", GamePlayScene.Make);
        Engine.AddScene("Tutorial", TutorialScene.Make);
    }
}

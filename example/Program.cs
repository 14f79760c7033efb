using System;
using UnityEngine;

/// <summary>
/// Starts the game the way the engine would: the scenes are made in code (see the *Scene files),
/// the first one is loaded, and typed commands (see Host) stand for the player, the engine's
/// events, the buttons bound in scenes and the animation events.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Engine.Reset(Environment.GetEnvironmentVariable("GAME_DATA") ?? ".save");
        Scenes.AddAll();
        Engine.LoadScene(args.Length > 0 ? args[0] : "Upgrade");
        string line;
        while ((line = Console.ReadLine()) != null && Host.Run(line)) { }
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

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps global state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new program would: the game's statics at their first values, a fresh
/// save folder, the example's scenes. A script's exception fails the test.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected SceneTest() { Restart(); }

    /// <summary>The game's static fields as a new program has them.</summary>
    static readonly Dictionary<FieldInfo, object> firstValues = typeof(CharacterControllerX).Assembly.GetTypes()
        .Where(t => !t.Name.Contains('<'))
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .ToDictionary(f => f, f => Copy(f.GetValue(null)));

    static object Copy(object value) { return value is Array array ? array.Clone() : value; }

    /// <summary>The program ends without quitting and starts again, keeping what was saved.</summary>
    protected void Restart()
    {
        foreach (var first in firstValues) first.Key.SetValue(null, Copy(first.Value));
        Engine.Reset(folder);
        Engine.Output = TextWriter.Null;
        Scenes.AddAll();
    }

    protected void Load(string scene) { Engine.LoadScene(scene); }
    protected void Run(float seconds) { Engine.Run(seconds); }
    protected void Frame() { Engine.Step(0.02f); }
    protected static GameObject Obj(string path) { return Host.Find(path); }
    protected static T Get<T>(string path) where T : Component { return Host.Find(path).GetComponent<T>(); }
    protected static bool Printed(string line) { return Engine.Lines.Contains(line); }

    public void Dispose()
    {
        Directory.Delete(folder, true);
        Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors));
    }
}

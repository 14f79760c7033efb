// Stand-in for the Easy Save 2 plug-in: a key store in a file that survives a restart. A key never
// saved loads as the type's default. Not the plug-in's own code.
using System;
using System.IO;
using UnityEngine;

public static class ES2
{
    static string FilePath { get { return Path.Combine(Engine.DataFolder, "es2.txt"); } }

    public static void Save<T>(T value, string key)
    {
        var values = KeyFile.Read(FilePath);
        values[key] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        KeyFile.Write(FilePath, values);
    }

    public static T Load<T>(string key)
    {
        return KeyFile.Read(FilePath).TryGetValue(key, out var text)
            ? (T)Convert.ChangeType(text, typeof(T), System.Globalization.CultureInfo.InvariantCulture)
            : default(T);
    }
}

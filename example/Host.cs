using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The typed commands, one a line:
///   load SCENE                     load a scene (as the engine does at start)
///   wait SECONDS                   run frames of 0.02 s
///   tap OBJECT                     a tap, as NGUI delivers it (OnClick)
///   send OBJECT METHOD [VALUE]     a message: a button bound to a method, an animation event
///   anim OBJECT STATE              the object's Animator enters a state
///   key KEY                        press a key (Escape)
///   active OBJECT true|false       show or hide an object, as the level's animations do
///   move OBJECT X Y                put an object somewhere
///   set CLASS.FIELD VALUE          a static field, as the level select or the pre-run shop keeps it
///   setf OBJECT COMPONENT.FIELD VALUE   a field of one object's component
///   pref KEY VALUE                 a PlayerPrefs value
///   show OBJECT [COMPONENT]        the object's components and their fields
///   statics CLASS                  a class's static fields
///   pause                          the app goes to the background (OnApplicationPause)
///   quit                           the app ends (OnApplicationQuit)
/// OBJECT is a name, or a path of names such as DialogChar/BtnUpgrade.
/// </summary>
public static class Host
{
    public static bool Run(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        Engine.Output.WriteLine("> " + line.Trim());
        try { return Do(words); }
        catch (Exception e) { Engine.Output.WriteLine("? " + e.Message); return true; }
    }

    static bool Do(string[] w)
    {
        switch (w[0])
        {
            case "load": Engine.LoadScene(w[1]); break;
            case "wait": Engine.Run(Number(w[1])); break;
            case "tap": if (!Engine.Tap(Find(w[1]))) Engine.Output.WriteLine(w[1] + " takes no tap now"); break;
            case "send": if (w.Length > 3) Find(w[1]).SendMessage(w[2], Value(w[3])); else Find(w[1]).SendMessage(w[2]); break;
            case "anim": Find(w[1]).GetComponent<Animator>().Play(string.Join(" ", w.Skip(2))); break;
            case "key": Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); break;
            case "active": Find(w[1]).SetActive(bool.Parse(w[2])); break;
            case "move": Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), 0f); break;
            case "set": Assign(StaticField(w[1]), null, w[2]); break;
            case "setf": SetField(Find(w[1]), w[2], w[3]); break;
            case "pref": if (int.TryParse(w[2], out int n)) PlayerPrefs.SetInt(w[1], n); else PlayerPrefs.SetString(w[1], w[2]); break;
            case "show": Show(Find(w[1]), w.Length > 2 ? w[2] : null); break;
            case "statics": Statics(Class(w[1])); break;
            case "pause": Engine.Pause(true); break;
            case "quit": Engine.Quit(); return false;
            default: Engine.Output.WriteLine("? unknown command " + w[0]); break;
        }
        return true;
    }

    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    static object Value(string text)
    {
        if (int.TryParse(text, out int i)) return i;
        if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
        return text;
    }

    /// <summary>A scene object by name or path, active ones first.</summary>
    public static GameObject Find(string path)
    {
        var names = path.Split('/');
        bool Fits(GameObject go)
        {
            var t = go.transform;
            for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.gameObject.name != names[i]) return false;
            return true;
        }
        var found = Engine.SceneObjects().Where(Fits).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();
        return found ?? throw new ArgumentException("no object " + path);
    }

    static Type Class(string name)
    {
        return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(t => t != null)
            ?? throw new ArgumentException("no class " + name);
    }

    static FieldInfo StaticField(string path)
    {
        int dot = path.LastIndexOf('.');
        return Class(path.Substring(0, dot)).GetField(path.Substring(dot + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            ?? throw new ArgumentException("no static field " + path);
    }

    static void SetField(GameObject go, string path, string text)
    {
        int dot = path.IndexOf('.');
        var component = ComponentOf(go, Class(path.Substring(0, dot)));
        var field = Fields(component.GetType()).FirstOrDefault(f => f.Name == path.Substring(dot + 1));
        if (field == null) throw new ArgumentException("no field " + path);
        Assign(field, component, text);
    }

    static void Assign(FieldInfo field, object target, string text)
    {
        var type = field.FieldType;
        object value = type == typeof(int[]) ? text.Split(',').Select(int.Parse).ToArray()
            : type == typeof(string) ? text
            : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        field.SetValue(target, value);
    }

    static Component ComponentOf(GameObject go, Type type)
    {
        return Engine.ComponentsOf(go).FirstOrDefault(type.IsInstanceOfType) ?? throw new ArgumentException(go.name + " has no " + type.Name);
    }

    static FieldInfo[] Fields(Type type)
    {
        var fields = new System.Collections.Generic.List<FieldInfo>();
        for (var t = type; t != typeof(Component) && t != null; t = t.BaseType)
            fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => !f.IsDefined(typeof(NonSerializedAttribute), false)));
        return fields.ToArray();
    }

    static void Statics(Type type)
    {
        foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral))
            Engine.Output.WriteLine("  " + type.Name + "." + f.Name + " = " + Text(f.GetValue(null)));
    }

    static void Show(GameObject go, string componentName)
    {
        Engine.Output.WriteLine("  " + go.name + (go.activeSelf ? "" : " (inactive)") + " at " + go.transform.position);
        foreach (var c in Engine.ComponentsOf(go).Where(c => !(c is Transform) && (componentName == null || c.GetType().Name == componentName)))
        {
            Engine.Output.WriteLine("  " + c.GetType().Name);
            foreach (var f in Fields(c.GetType()))
                Engine.Output.WriteLine("    " + f.Name + " = " + Text(f.GetValue(c)));
        }
    }

    static string Text(object value)
    {
        if (value is UnityEngine.Object o) return o == null ? "null" : o.name;
        if (value is string s) return "\"" + s + "\"";
        if (value is IDictionary d) return "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => k + ": " + Text(d[k]))) + "}";
        if (value is IEnumerable e) return "[" + string.Join(", ", e.Cast<object>().Select(Text)) + "]";
        return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}

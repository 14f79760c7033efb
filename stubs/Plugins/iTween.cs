// Stand-in for the iTween plug-in, with the calls the game's scripts make: ValueTo tweens "from" to
// "to" over "time" seconds of game time, sending "onupdate" with each value and "oncomplete" at
// the end to the target; Stop ends the target's tweens. Not iTween's own code.
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Hashtable args;
    float elapsed;

    public static Hashtable Hash(params object[] pairs)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
        return table;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        target.AddComponent<iTween>().args = new Hashtable(args);
    }

    public static void Stop(GameObject target)
    {
        foreach (var tween in target.components.OfType<iTween>().ToList())
        {
            tween.destroyed = true;
            target.components.Remove(tween);
        }
    }

    void Update()
    {
        float duration = System.Convert.ToSingle(args["time"]);
        elapsed += Time.deltaTime;
        float t = duration <= 0f || elapsed >= duration ? 1f : elapsed / duration;
        float from = System.Convert.ToSingle(args["from"]), to = System.Convert.ToSingle(args["to"]);
        float value = from + (to - from) * t;
        if (args["onupdate"] != null)
            gameObject.SendMessage((string)args["onupdate"], args["from"] is int ? (object)(int)System.Math.Round(value) : value);
        if (t < 1f) return;
        enabled = false;
        Destroy(this);
        if (args["oncomplete"] != null) gameObject.SendMessage((string)args["oncomplete"]);
    }
}

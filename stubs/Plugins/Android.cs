// Stand-ins for the Android plug-in that the game's scripts call: a native message box (printed),
// the plug-in's singleton accessor, and the analytics service, which only prints the event and
// sends nothing anywhere. Not the plug-in's own code.
using UnityEngine;

public static class AndroidMessage
{
    public static void Create(string title, string message)
    {
        Engine.Print("Message: " + title + " - " + message);
    }
}

public static class SA_Singleton<T> where T : MonoBehaviour
{
    static T current;

    public static T instance
    {
        get
        {
            if (current == null) current = new GameObject(typeof(T).Name).AddComponent<T>();
            return current;
        }
    }
}

public class AndroidGoogleAnalytics : MonoBehaviour
{
    public void SendEvent(string category, string action, string label)
    {
        Engine.Print("Analytics: " + category + " / " + action + " / " + label);
    }
}

/*
 * Keeps upgrade and item values in public static fields, so any script can read them without a
 * reference to this component. Awake loads every field from storage. OnApplicationQuit and
 * OnApplicationPause write them all back and flush. Sung1 goes through ES2, while every other
 * value, including isSung, goes through PlayerPrefs under a key equal to its field name.
 */
using System.Text;
using UnityEngine;

public class PointController1 : MonoBehaviour
{
    /// <summary>
    /// Sung1 is read and written only through ES2 under "Sung1", so a PlayerPrefs entry of that
    /// name has no effect on it.
    /// </summary>
    public static int Sung1;

    public static int Sung2;

    public static int Sung3;

    public static int Sung4;

    public static int Sung5;

    public static int Sung6;

    public static int Sung7;

    public static int Sung8;

    public static int Sung9;

    /// <summary>
    /// Sung2 to Sung10 are persisted through PlayerPrefs; each key string must match in Awake and
    /// in both save methods.
    /// </summary>
    public static int Sung10;

    public static int health;

    public static int crates;

    /// <summary>
    /// magnet and Magnet are separate fields with separate keys that differ only in case, so they
    /// must not be merged.
    /// </summary>
    public static int magnet;

    public static int damage;

    public static int weapons;

    public static int pant;

    public static int shirt;

    public static int support;

    public static int stomp;

    /// <summary>
    /// Kept as a string through GetString and SetString; the other values in this class are ints.
    /// </summary>
    public static string isSung;

    /// <summary>
    /// The seven item counts from Medical to AirPlane are loaded and saved like the upgrade values,
    /// under their own names.
    /// </summary>
    public static int Medical;

    public static int Nuclear;

    public static int Helicopter;

    public static int Magnet;

    public static int Booster;

    public static int Canon;

    public static int Shield;

    public static int AirPlane;

    /// <summary>
    /// Every Awake in a loaded scene runs before any Start, so other scripts see these values in
    /// Start; a script reading them in its own Awake may still see the previous values.
    /// </summary>
    private void Awake()
    {
        PointController1.Sung1 = ES2.Load<int>("Sung1");
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run all these counters
        // start at zero.
        PointController1.Sung2 = PlayerPrefs.GetInt("Sung2");
        PointController1.Sung3 = PlayerPrefs.GetInt("Sung3");
        PointController1.Sung4 = PlayerPrefs.GetInt("Sung4");
        PointController1.Sung5 = PlayerPrefs.GetInt("Sung5");
        PointController1.Sung6 = PlayerPrefs.GetInt("Sung6");
        PointController1.Sung7 = PlayerPrefs.GetInt("Sung7");
        PointController1.Sung8 = PlayerPrefs.GetInt("Sung8");
        PointController1.Sung9 = PlayerPrefs.GetInt("Sung9");
        PointController1.Sung10 = PlayerPrefs.GetInt("Sung10");
        PointController1.health = PlayerPrefs.GetInt("health");
        PointController1.crates = PlayerPrefs.GetInt("crates");
        PointController1.health = PlayerPrefs.GetInt("health");
        PointController1.magnet = PlayerPrefs.GetInt("magnet");
        PointController1.damage = PlayerPrefs.GetInt("damage");
        PointController1.weapons = PlayerPrefs.GetInt("weapons");
        PointController1.pant = PlayerPrefs.GetInt("pant");
        PointController1.shirt = PlayerPrefs.GetInt("shirt");
        PointController1.support = PlayerPrefs.GetInt("support");
        PointController1.stomp = PlayerPrefs.GetInt("stomp");
        PointController1.Medical = PlayerPrefs.GetInt("Medical");
        PointController1.Nuclear = PlayerPrefs.GetInt("Nuclear");
        PointController1.Helicopter = PlayerPrefs.GetInt("Helicopter");
        PointController1.Magnet = PlayerPrefs.GetInt("Magnet");
        PointController1.Booster = PlayerPrefs.GetInt("Booster");
        PointController1.Canon = PlayerPrefs.GetInt("Canon");
        PointController1.Shield = PlayerPrefs.GetInt("Shield");
        PointController1.AirPlane = PlayerPrefs.GetInt("AirPlane");
        PointController1.isSung = PlayerPrefs.GetString("isSung");
    }

    /// <summary>
    /// Saving on quit and on pause follows the same key list; a field added to Awake must also be
    /// added to both save methods or its changes are never stored.
    /// </summary>
    private void OnApplicationQuit()
    {
        ES2.Save<int>(PointController1.Sung1, "Sung1");
        PlayerPrefs.SetInt("Sung2", PointController1.Sung2);
        PlayerPrefs.SetInt("Sung3", PointController1.Sung3);
        PlayerPrefs.SetInt("Sung4", PointController1.Sung4);
        PlayerPrefs.SetInt("Sung5", PointController1.Sung5);
        PlayerPrefs.SetInt("Sung6", PointController1.Sung6);
        PlayerPrefs.SetInt("Sung7", PointController1.Sung7);
        PlayerPrefs.SetInt("Sung8", PointController1.Sung8);
        PlayerPrefs.SetInt("Sung9", PointController1.Sung9);
        PlayerPrefs.SetInt("Sung10", PointController1.Sung10);
        PlayerPrefs.SetInt("health", PointController1.health);
        PlayerPrefs.SetInt("crates", PointController1.crates);
        PlayerPrefs.SetInt("magnet", PointController1.magnet);
        PlayerPrefs.SetInt("damage", PointController1.damage);
        PlayerPrefs.SetInt("weapons", PointController1.weapons);
        PlayerPrefs.SetInt("pant", PointController1.pant);
        PlayerPrefs.SetInt("shirt", PointController1.shirt);
        PlayerPrefs.SetInt("support", PointController1.support);
        PlayerPrefs.SetInt("stomp", PointController1.stomp);
        PlayerPrefs.SetInt("Medical", PointController1.Medical);
        PlayerPrefs.SetInt("Nuclear", PointController1.Nuclear);
        PlayerPrefs.SetInt("Helicopter", PointController1.Helicopter);
        PlayerPrefs.SetInt("Magnet", PointController1.Magnet);
        PlayerPrefs.SetInt("Booster", PointController1.Booster);
        PlayerPrefs.SetInt("Canon", PointController1.Canon);
        PlayerPrefs.SetInt("Shield", PointController1.Shield);
        PlayerPrefs.SetInt("AirPlane", PointController1.AirPlane);
        PlayerPrefs.SetString("isSung", PointController1.isSung);
        // PlayerPrefs.Save flushes the values to disk now instead of leaving them to Unity's own
        // later write.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Unity sends this message both when the app pauses and when it resumes. The method takes no
    /// flag, so it saves on both, which on mobile can be the last chance before the process is
    /// killed.
    /// </summary>
    private void OnApplicationPause()
    {
        ES2.Save<int>(PointController1.Sung1, "Sung1");
        PlayerPrefs.SetInt("Sung2", PointController1.Sung2);
        PlayerPrefs.SetInt("Sung3", PointController1.Sung3);
        PlayerPrefs.SetInt("Sung4", PointController1.Sung4);
        PlayerPrefs.SetInt("Sung5", PointController1.Sung5);
        PlayerPrefs.SetInt("Sung6", PointController1.Sung6);
        PlayerPrefs.SetInt("Sung7", PointController1.Sung7);
        PlayerPrefs.SetInt("Sung8", PointController1.Sung8);
        PlayerPrefs.SetInt("Sung9", PointController1.Sung9);
        PlayerPrefs.SetInt("Sung10", PointController1.Sung10);
        PlayerPrefs.SetInt("health", PointController1.health);
        PlayerPrefs.SetInt("crates", PointController1.crates);
        PlayerPrefs.SetInt("magnet", PointController1.magnet);
        PlayerPrefs.SetInt("damage", PointController1.damage);
        PlayerPrefs.SetInt("weapons", PointController1.weapons);
        PlayerPrefs.SetInt("pant", PointController1.pant);
        PlayerPrefs.SetInt("shirt", PointController1.shirt);
        PlayerPrefs.SetInt("support", PointController1.support);
        PlayerPrefs.SetInt("stomp", PointController1.stomp);
        PlayerPrefs.SetInt("Medical", PointController1.Medical);
        PlayerPrefs.SetInt("Nuclear", PointController1.Nuclear);
        PlayerPrefs.SetInt("Helicopter", PointController1.Helicopter);
        PlayerPrefs.SetInt("Magnet", PointController1.Magnet);
        PlayerPrefs.SetInt("Booster", PointController1.Booster);
        PlayerPrefs.SetInt("Canon", PointController1.Canon);
        PlayerPrefs.SetInt("Shield", PointController1.Shield);
        PlayerPrefs.SetInt("AirPlane", PointController1.AirPlane);
        PlayerPrefs.SetString("isSung", PointController1.isSung);
        PlayerPrefs.Save();
    }

    }

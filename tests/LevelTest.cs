using System.Linq;
using UnityEngine;

/// <summary>A test in the level, started as the level select starts it.</summary>
public abstract class LevelTest : SceneTest
{
    protected GameObject hero;
    protected CharacterControllerX Hero { get { return hero.GetComponent<CharacterControllerX>(); } }
    protected HealthPlayer Health { get { return hero.GetComponent<HealthPlayer>(); } }
    protected Animator Animator { get { return hero.GetComponent<Animator>(); } }

    /// <summary>What the level select saves before it loads a level.</summary>
    protected void StartLevel(int level = 1, int map = 1)
    {
        PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("Map", map);
        Load("GamePlay");
        Frame();
        hero = Obj("Hero");
    }

    protected void Put(string name, float x, float y) { Obj(name).transform.position = new Vector3(x, y, 0f); }

    protected static int Count(string name) { return Engine.SceneObjects().Count(g => g.name == name); }
}

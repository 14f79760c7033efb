/*
 * Handles the buttons of a menu scene. Escape goes straight to MainMenu. Gold, Gem and Back wait
 * 0.5 s through Invoke before acting, while Fuel acts at once. Before loading "Purchase", each
 * path sets VariableSetting.plus (0 gold, 1 gem, 2 fuel) and stores the index of the scene being
 * left in SaveVariables.currentScene.
 */
using UnityEngine;

public class PlusController : MonoBehaviour
{
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }
    }

    public void GoldClick()
    {
        // Invoke finds the target by its string name, so renaming LoadGoldClick makes this call
        // find nothing, with no compile error.
        Invoke("LoadGoldClick", 0.5f);
    }

    public void GemClick()
    {
        Invoke("LoadGemClick", 0.5f);
    }

    public void FuelClick()
    {
        VariableSetting.plus = 2;
        // The scene index is read before LoadLevel, while it still names this scene.
        SaveVariables.currentScene = Application.loadedLevel;
        Application.LoadLevel("Purchase");
    }

    public void BackMenu()
    {
        Invoke("LoadBackMenu", 0.5f);
    }

    private void LoadGoldClick()
    {
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Menu", "Click Button", "LoadGold");
        // The analytics event goes out before the scene change; LoadGemClick makes the same calls
        // in a different order.
        VariableSetting.plus = 0;
        SaveVariables.currentScene = Application.loadedLevel;
        Application.LoadLevel("Purchase");
    }

    private void LoadGemClick()
    {
        VariableSetting.plus = 1;
        SaveVariables.currentScene = Application.loadedLevel;
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Menu", "Click Button", "LoadGem");
        Application.LoadLevel("Purchase");
    }

    private void LoadBackMenu()
    {
        // Back also records the current scene, although it loads MainMenu rather than Purchase.
        SaveVariables.currentScene = Application.loadedLevel;
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Menu", "Click Button", "BackToMenu");
        Application.LoadLevel("MainMenu");
    }
}

/*
 * Makes a button that, when clicked, waits 0.5 s and then loads the scene named in nameScene.
 * Before loading, it stores the current scene index, clears the upgrade notification flag and
 * moves the first-run tutorial from step 12 to 13. A progress label starts hidden and is shown
 * only by the DisplayLoadingScene coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

public class UpButtonGUI : MonoBehaviour
{
    public UILabel progress;

    private int localProgress;

    public string nameScene;

    private void Start()
    {
        this.progress.enabled = false;
    }

    private void Update()
    {
    }

    private void OnClick()
    {
        // The delay runs through Invoke by string name, so LoadSceneLocal must keep that exact
        // name.
        Invoke("LoadSceneLocal", 0.5f);
    }

    private void LoadSceneLocal()
    {
        // Read before LoadLevel so it still holds this scene's index.
        SaveVariables.currentScene = Application.loadedLevel;
        Application.LoadLevel(nameScene);
        // These statements still run within this method after the load call, which is how the flag
        // and tutorial step get updated.
        NotificationController.NotificationUpgrade = false;
        if (FirstTutorialController.isFirstTut && FirstTutorialController.indexFirstTut == 12)
        {
            FirstTutorialController.indexFirstTut = 13;
        }
    }

    /// <summary>
    /// Shows progress for an asynchronous scene load; it must be started with StartCoroutine to
    /// step frame by frame.
    /// </summary>
    private IEnumerator DisplayLoadingScene(string level)
    {
        this.progress.enabled = true;
        AsyncOperation asyncO = Application.LoadLevelAsync(level);
        while (!asyncO.isDone)
        {
            // asyncO.progress runs from 0 to 1 and the int cast cuts off the fraction, e.g. 0.456
            // becomes 45.
            this.localProgress = (int)(asyncO.progress * 100f);
            this.progress.text = "Progress is : " + this.localProgress + "%";
            yield return null;
        }
    }

    }

/*
 * Runs a five-second countdown on an EnergyBar while playing its AudioSource, but only when the
 * Level preference is 1. At zero it swaps the SaveMe panel for GameOver.
 */
using UnityEngine;
using System.Collections;

public class ClockSaveMe : MonoBehaviour
{

    private Hashtable clockTime;
    public GameObject SaveMe;
    public GameObject GameOver;

    // Use this for initialization
    void Start()
    {
    }
    void StartCount()
    {
        gameObject.GetComponent<AudioSource>().Stop();
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            // Clearing the old hash and stopping the running tween keeps a restart from running
            // two countdowns on the same object.
            if (clockTime != null)
            {
                clockTime.Clear();
                iTween.Stop(gameObject);
            }

            // iTween calls changeMotionBlur with each value from 100 down to 0, then calls
            // complete.
            clockTime = iTween.Hash("from", 100, "to", 0, "time", 5f, "onupdate", "changeMotionBlur", "oncomplete", "complete");
            gameObject.GetComponent<EnergyBar>().valueCurrent = 100;

            iTween.ValueTo(gameObject, clockTime);
            gameObject.GetComponent<AudioSource>().Play();
        }
    }


    void changeMotionBlur(int newValue)
    {
        gameObject.GetComponent<EnergyBar>().valueCurrent = newValue;
    }
    void complete()
    {
        GameController.isGameOver = true;
        SaveMe.SetActive(false);
        GameOver.SetActive(true);
        PropsStarPlayer.resetProps();
    }

    // Update is called once per frame
    void Update()
    {
    }
}

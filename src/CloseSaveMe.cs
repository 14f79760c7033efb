using UnityEngine;

/// <summary>
/// Closing the save-me dialog gives up the second chance: it resets the run stats, swaps the
/// dialogs and clears the win flag.
/// </summary>
public class CloseSaveMe : MonoBehaviour
{
    public GameObject dialogClose;
    public GameObject dialogOpen;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnClick()
    {
        PropsStarPlayer.resetProps();
        dialogClose.SetActive(false);
        dialogOpen.SetActive(true);
        GameController.isWin = false;
    }
}

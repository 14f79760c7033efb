/*
 * Makes a tab button that, on an NGUI click, asks tabManager to switch to tabIndex by sending it
 * the "changeTab" message. Each frame it also shows or hides the noti object to follow
 * NotificationController.NotificationUpgrade.
 */
using UnityEngine;

public class TabUpController : MonoBehaviour
{
    public GameObject tabManager;

    public int tabIndex;

    public GameObject noti;

    /// <summary>
    /// Must match a method on tabManager that takes one int, because SendMessage finds the receiver
    /// by name.
    /// </summary>
    private string functionName = "changeTab";

    private void Start()
    {
    }

    private void Update()
    {
        if (noti != null)
        {
            noti.SetActive(NotificationController.NotificationUpgrade);
        }
    }

    private void OnClick()
    {
        if (tabManager == null)
        {
            return;
        }
        // Only indexes 1 to 6 are sent; the receiver still applies its own limit, e.g.
        // TabUpManager rejects anything above its NumberOfTabs.
        if (this.tabIndex < 1 || this.tabIndex > 6)
        {
            return;
        }
        // SendMessage requires a receiver by default, so Unity logs an error if no component on
        // tabManager has changeTab.
        tabManager.SendMessage(this.functionName, this.tabIndex);
    }

    }

/*
 * Switches between up to three tab panels. Each tab has a panel, an icon sprite, a background
 * sprite and a xoay object. The active tab is shown at full white with its panel and xoay enabled;
 * the others are hidden and tinted 50% grey. Start leaves tab 1 showing and closes tabs 2 and 3 if
 * they exist. changeTab, usually reached by SendMessage from TabUpController, closes the current
 * tab, then opens the new one and may move the first-run tutorial forward.
 */
using UnityEngine;

public class TabUpManager : MonoBehaviour
{
    /// <summary>
    /// Sets which Tab, icon, bg and xoay fields are used; with a value of 1, only the tab-1
    /// references need to be assigned.
    /// </summary>
    public int NumberOfTabs;

    public GameObject Tab1;

    public GameObject Tab2;

    public GameObject Tab3;

    public int type;

    public UISprite icon1;

    public UISprite icon2;

    public UISprite icon3;

    public UISprite bg1;

    public UISprite bg2;

    public UISprite bg3;

    public GameObject xoay1;

    public GameObject xoay2;

    public GameObject xoay3;

    /// <summary>
    /// Starts at 1 to match Start, which leaves Tab1 as it is and closes the others. A value of 0
    /// would mean no open tab, and the close step would be skipped.
    /// </summary>
    private int activeTab = 1;

    private void Start()
    {
        if (this.NumberOfTabs > 1)
        {
            this.Tab2.SetActive(false);
            icon2.color = new Color(0.5f, 0.5f, 0.5f);
            bg2.color = new Color(0.5f, 0.5f, 0.5f);
            xoay2.SetActive(false);
        }
        if (this.NumberOfTabs > 2)
        {
            this.Tab3.SetActive(false);
            icon3.color = new Color(0.5f, 0.5f, 0.5f);
            bg3.color = new Color(0.5f, 0.5f, 0.5f);
            xoay3.SetActive(false);
        }
    }

    public void Update()
    {
    }

    private void closeActiveTab(int tabcode)
    {
        // A code above NumberOfTabs is ignored without a log, so references for absent tabs are
        // never touched.
        if (tabcode > this.NumberOfTabs)
        {
            return;
        }
        switch (tabcode)
        {
            case 1:
                Tab1.SetActive(false);
                icon1.color = new Color(0.5f, 0.5f, 0.5f);
                bg1.color = new Color(0.5f, 0.5f, 0.5f);
                xoay1.SetActive(false);
                return;
            case 2:
                Tab2.SetActive(false);
                icon2.color = new Color(0.5f, 0.5f, 0.5f);
                bg2.color = new Color(0.5f, 0.5f, 0.5f);
                xoay2.SetActive(false);
                return;
            case 3:
                Tab3.SetActive(false);
                icon3.color = new Color(0.5f, 0.5f, 0.5f);
                bg3.color = new Color(0.5f, 0.5f, 0.5f);
                xoay3.SetActive(false);
                return;
            default:
                Debug.Log("ERROR: Could not close Tab: " + tabcode + ".");
                return;
        }
    }

    public void changeTab(int tabcode)
    {
        // Codes outside 1..NumberOfTabs are turned away before any tab is closed, so the current
        // tab stays open.
        if (tabcode > NumberOfTabs || tabcode < 1)
        {
            Debug.Log("Warning: Invalid tab code: " + tabcode + ".");
            return;
        }
        if (activeTab != 0)
        {
            // Closing first keeps only one tab lit. Asking for the tab that is already open closes
            // it and then reopens it, so its state is the same afterward.
            this.closeActiveTab(activeTab);
        }
        // Example: with NumberOfTabs 3 and activeTab 1, changeTab(2) dims and hides tab 1, records
        // 2, and then shows tab 2 at full colour.
        activeTab = tabcode;
        switch (tabcode)
        {
            case 1:
                Tab1.SetActive(true);
                icon1.color = new Color(1f, 1f, 1f);
                bg1.color = new Color(1f, 1f, 1f);
                xoay1.SetActive(true);
                // Opening tab 1 moves the first-run tutorial from step 8 to 9 and tells
                // FirstTutorialController to switch steps; this applies only when the step is
                // exactly 8.
                if (FirstTutorialController.isFirstTut && FirstTutorialController.indexFirstTut == 8)
                {
                    FirstTutorialController.indexFirstTut = 9;
                    GameObject.Find("FirstTutorialController").GetComponent<FirstTutorialController>().SwitchTut();
                }
                return;
            case 2:
                Tab2.SetActive(true);
                icon2.color = new Color(1f, 1f, 1f);
                bg2.color = new Color(1f, 1f, 1f);
                xoay2.SetActive(true);
                // Opening tab 2 moves the tutorial from step 4 to 5; tab 3 has no tutorial step.
                if (FirstTutorialController.isFirstTut && FirstTutorialController.indexFirstTut == 4)
                {
                    FirstTutorialController.indexFirstTut = 5;
                    GameObject.Find("FirstTutorialController").GetComponent<FirstTutorialController>().SwitchTut();
                }
                return;
            case 3:
                Tab3.SetActive(true);
                icon3.color = new Color(1f, 1f, 1f);
                bg3.color = new Color(1f, 1f, 1f);
                xoay3.SetActive(true);
                return;
            default:
                Debug.Log("ERROR. Could not open tab: " + tabcode + ".");
                return;
        }
    }

    }

/*
 * Tracks a boss's health, shows it as a percentage on a spawned health bar, and on death ends the
 * level as a win. The first frame with health under 1 sets the win flag, calls ActiveComplete,
 * spawns the destroy effect and removes the bar, once. That frame then marks the quest and map
 * zone for this boss type, plays the death sound and destroys the boss.
 */
using UnityEngine;

public class BossesHealth : MonoBehaviour
{
    public float health;
    private float healthStart;
    public int type;
    public Transform center;
    public GameObject heathBossIns;
    private GameObject heathBoss;
    private bool isComplete;
    public GameObject effectDestroy;
    public Transform effectPos;
    void Start()
    {
        // healthStart is the 100% reference for the bar and is taken from the value set before
        // Start runs.
        healthStart = health;
        heathBoss =  ((GameObject)Instantiate(heathBossIns, heathBossIns.transform.position, heathBossIns.transform.rotation));
        heathBoss.transform.GetChild(0).GetComponent<DrawGuiBoss>().typeBoss = type;
    }
    void Update()
    {
        // The percentage is truncated to an int: 250 health out of a starting 1000 shows 25.
        heathBoss.GetComponent<EnergyBar>().valueCurrent = (int)(health / healthStart * 100);
        // The bar is hidden while the game is over or paused with timeScale 0.
        if (GameController.isGameOver || Time.timeScale == 0)
        {
            heathBoss.SetActive(false);
        }
        else
        {
            heathBoss.SetActive(true);
        }
        if (health < 1)
        {
            if (!isComplete)
            {
                isComplete = true;
                GameController.isWin = true;
                GameObject.Find("_GameController").GetComponent<GameController>().ActiveComplete();
                Instantiate(effectDestroy, effectPos.position, effectDestroy.transform.rotation);
                Destroy(heathBoss);
            }
            // Each boss type sets its quest slot at the index one below the number passed to
            // CompleteQuest (slot 26 goes with 27, and so on). Types other than 1 to 3 change
            // neither the quests nor the zone.
            switch (type)
            {
                case 1:
                    if (!QuestController.arrQuest[26])
                    {
                        QuestController.arrQuest[26] = true;
                        GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(27, 1);
                    }
                    if (StartGameController.typeMap == 1)
                    {
                        SaveVariables.zone = 2;
                    }
                    break;
                case 2:
                    if (!QuestController.arrQuest[27])
                    {
                        QuestController.arrQuest[27] = true;
                        GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(28, 1);
                    }
                    if (StartGameController.typeMap == 1)
                    {
                        SaveVariables.zone = 3;
                    }
                    break;
                case 3:
                    if (!QuestController.arrQuest[28])
                    {
                        QuestController.arrQuest[28] = true;
                        GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(29, 1);
                    }
                    if (StartGameController.typeMap == 1)
                    {
                        SaveVariables.zone = 3;
                    }
                    break;

            }
            AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/BossChet") as AudioClip, gameObject.transform.position);
            Destroy(gameObject);
        }
    }
}

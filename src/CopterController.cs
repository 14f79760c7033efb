/*
 * Follows the player and publishes whether there is something to shoot, without firing anything
 * itself. Each frame it eases toward a point above the player, closer when isActive is true. It
 * gathers objects tagged Enemy, Box and BossObs and keeps those ahead of it on x within range. It
 * picks the nearest of those that is more than 10 units away and ahead of the player. The result
 * goes into the static enemyClosest, isFire and RocketCreater.isFire.
 */
using UnityEngine;
using System.Collections.Generic;


public class CopterController : MonoBehaviour
{
    public static GameObject enemyClosest;
    List<GameObject> listEnemyClosest;
    List<GameObject> listEnemy;
    List<GameObject> listBoss;

    GameObject[] nEnemy;
    GameObject[] nBox;
    GameObject[] nBoss;
    public Transform _player;
    /// <summary>
    /// Static like enemyClosest, so other code can read the firing state without holding a
    /// reference to this component.
    /// </summary>
    public static bool isFire;
    /// <summary>
    /// Measured on x alone from the copter, not as a straight-line distance; other classes read
    /// this static value too.
    /// </summary>
    public static float range = 60;
    public bool isActive = false;
    void Start()
    {
            listEnemyClosest = new List<GameObject>();
            listEnemy = new List<GameObject>();
            isFire = false;
        }
    void Update()
    {
        // With no Player-tagged object the copter stays where it is and _player keeps its earlier
        // reference.
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            _player = GameObject.FindGameObjectWithTag("Player").transform;
            if (isActive)
            {
                // Active, the copter sits 3 units behind and 17 above the player; inactive, it
                // drops back to 25 behind at the same speed.
                transform.position = Vector3.Lerp(transform.position, new Vector3(_player.transform.position.x - 3f, _player.transform.position.y + 17f, _player.transform.position.z), Time.deltaTime * 1.5f);
            }
            else
            {
                transform.position = Vector3.Lerp(transform.position, new Vector3(_player.transform.position.x - 25f, _player.transform.position.y + 17f, _player.transform.position.z), Time.deltaTime * 1.5f);
            }
        }
        nEnemy = GameObject.FindGameObjectsWithTag("Enemy");
        nBox = GameObject.FindGameObjectsWithTag("Box");
        nBoss = GameObject.FindGameObjectsWithTag("BossObs");

        // Rebuilt from scratch each frame.
        listEnemy.Clear();
        foreach (GameObject enemy in nEnemy)
        {
            listEnemy.Add(enemy);
        }
        foreach (GameObject box in nBox)
        {
            listEnemy.Add(box);
        }
        if (nBoss.Length != 0)
        {
            foreach (GameObject boss in nBoss)
            {
                listEnemy.Add(boss);
            }
        }
        listEnemyClosest.Clear();
        foreach (GameObject target in listEnemy)
        {
            if (target.transform.position.x > transform.position.x)
            {
                // Only objects strictly ahead on x and closer than range on x qualify.
                if (target.transform.position.x - transform.position.x < range)
                {
                    listEnemyClosest.Add(target);
                }
            }
        }

        // Zero marks that no target has been chosen yet, so the first qualifying candidate is
        // always taken.
        float enemyClosestDistance = 0f;
        foreach (GameObject candidate in listEnemyClosest)
        {

            float distance = Vector3.Distance(candidate.transform.position, transform.position);
            // The nearest candidate more than 10 units away and ahead of the player is the
            // target; while none such is found, there is none, as there is without a player.
            if ((enemyClosestDistance == 0f || distance < enemyClosestDistance) && distance > 10f && _player != null && _player.position.x < candidate.transform.position.x) // tim dich co hoanh do lon hon player
            {
                enemyClosestDistance = distance;
                enemyClosest = candidate;
            }
            else if (enemyClosestDistance == 0f)
            {
                enemyClosest = null;
            }
        }
        // If there are candidates but none qualifies, enemyClosest is null and both flags keep
        // their values from the previous frame.
        if (listEnemyClosest.Count == 0) // khong co muc tieu
        {
            isFire = false;
            RocketCreater.isFire = false;
        }
        else
        {
            if (enemyClosest != null)
            {
                RocketCreater.isFire = true;
                isFire = true;
            }
        }

    }
}

/*
 * Moves a copter after the player, picks the nearest enemy, box or boss object ahead of it, turns
 * toward that object and fires rockets from a barrel point. Start begins a 0.3 s repeating
 * FireRocket call, but FireRocket spawns rockets only while isActive is true. ActiveMe sets
 * isActive and a coroutine clears it after VariableSetting.timeCopter1 seconds. Each frame Update
 * rebuilds the target list, stores the choice in the static enemyClosest, and cancels or restarts
 * the firing repeat as targets go and come. It also sets RocketCreater.isFire to match.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class CoppterController : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance of this class writes the same slot; Update sets it and then aims
    /// at it.
    /// </summary>
    public static GameObject enemyClosest;
    List<GameObject> listEnemyClosest;
    List<GameObject> listEnemy;
    List<GameObject> listBoss;
    public GameObject rocketCoppter;
    public float speedDan;

    GameObject[] nEnemy;
    GameObject[] nBox;
    GameObject[] nBoss;
    public Transform dausung, center, lookCoppter, _player;
    public GameObject coppter;
    /// <summary>
    /// True after Update has cancelled the FireRocket repeat, so that the repeat is restarted once
    /// when a target appears rather than stacked again on every frame.
    /// </summary>
    bool isFire = false;
    Animator animator;
    public static float range;
    public bool isActive = false;
    void Start()
    {
            animator = coppter.GetComponent<Animator>();
            listEnemyClosest = new List<GameObject>();
            listEnemy = new List<GameObject>();
            // The repeat starts at once, yet it does nothing until isActive is true.
            InvokeRepeating("FireRocket", 0, 0.3f);
            isFire = false;
            isActive = false;
            _player = GameObject.FindGameObjectWithTag("Player").transform;
        }
    void FireRocket()
    {
        if (isActive)
        {
            animator.SetBool("Fire", true);
            Vector3 TheRocketLookDir = dausung.position - center.position;
            // The angle turns the rocket's local up axis onto the barrel direction: a direction of
            // (1,0) gives Atan2 0°, minus 90 gives -90°, and up (0,1) turned by -90° points along
            // (1,0).
            float TheAngle = Mathf.Atan2(TheRocketLookDir.y, TheRocketLookDir.x) * Mathf.Rad2Deg - 90;
            var Rocket = (GameObject)Instantiate(rocketCoppter, dausung.position, Quaternion.AngleAxis(TheAngle, Vector3.forward));
            // Turning about z keeps z at 1, but that part is dropped when the Vector3 becomes the
            // Vector2 that Rigidbody2D.AddForce takes.
            Vector3 dir = Quaternion.AngleAxis(TheAngle, Vector3.forward) * new Vector3(0, 1, 1);
            Rocket.rigidbody2D.AddForce(dir * speedDan);
        }
    }
    public void ActiveMe()
    {
        isActive = true;
        // Each call starts its own timer, and the first timer to finish clears isActive.
        StartCoroutine(timeActive());
    }

    IEnumerator timeActive()
    {
        yield return new WaitForSeconds(VariableSetting.timeCopter1);
        isActive = false;
    }

    void Update()
    {
        if (isActive)
        {
            // Each frame the copter covers deltaTime × 1.5 of the remaining distance, about 2.5%
            // at 60 fps, so it eases in rather than snapping; when inactive it trails 50 units
            // behind instead of 3.
            transform.position = Vector3.Lerp(transform.position, new Vector3(_player.transform.position.x - 3f, _player.transform.position.y + 14f, _player.transform.position.z), Time.deltaTime * 1.5f);
        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, new Vector3(_player.transform.position.x - 50f, _player.transform.position.y + 14f, _player.transform.position.z), Time.deltaTime * 0.9f);
        }

        nEnemy = GameObject.FindGameObjectsWithTag("Enemy");
        nBox = GameObject.FindGameObjectsWithTag("Box");
        nBoss = GameObject.FindGameObjectsWithTag("BossObs");

        // The list is rebuilt from scratch each frame, so destroyed or newly tagged objects are
        // picked up at once.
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
            // Only objects strictly ahead of the copter on x, and less than CopterController.range
            // ahead, become candidates.
            if (target.transform.position.x > transform.position.x)
            {
                if (target.transform.position.x - transform.position.x < CopterController.range)
                {
                    listEnemyClosest.Add(target);
                }
            }
        }

        // Zero means nothing has been chosen yet. With candidates at 8, 15 and 12 units, all ahead
        // of the player, 8 fails the 10-unit minimum and sets null, 15 is chosen, and then 12
        // replaces it.
        float enemyClosestDistance = 0f;
        foreach (GameObject candidate in listEnemyClosest)
        {         
            float distance = Vector3.Distance(candidate.transform.position, transform.position);
            // The nearest candidate more than 10 units away and ahead of the player is the
            // target; while none such is found, there is none.
            if ((enemyClosestDistance == 0f || distance < enemyClosestDistance) && distance > 10f && _player.position.x < candidate.transform.position.x) // tim dich co hoanh do lon hon player
            {
                enemyClosestDistance = distance;
                enemyClosest = candidate;
            }
            else if (enemyClosestDistance == 0f)
            {
                enemyClosest = null;
            }
        }
        // With no candidates the loop above does not run, so enemyClosest keeps its last value;
        // this branch does not read it.
        if (listEnemyClosest.Count == 0) // khong co muc tieu
        {

            animator.SetBool("Fire", false);
            CancelInvoke("FireRocket");
            isFire = true;
            RocketCreater.isFire = false;
            // With no target, the copter turns back toward the lookCoppter point.
            Quaternion lockRotation = Quaternion.LookRotation(lookCoppter.transform.position - dausung.transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, lockRotation, Time.deltaTime * 10f);
        }
        else
        {
            if (enemyClosest != null)
            {
                Quaternion lockRotation = Quaternion.LookRotation(enemyClosest.transform.position - dausung.transform.position);
                if (isFire)
                {
                    RocketCreater.isFire = true;
                    InvokeRepeating("FireRocket", 0, 0.3f);
                    isFire = false;
                }
                // This compares the x component of the quaternion, not an angle; at 0.3 or more
                // the copter keeps its current rotation.
                if (lockRotation.x < 0.3f)
                    transform.rotation = Quaternion.Slerp(transform.rotation, lockRotation, Time.deltaTime * 10f);

            }
        }

    }
}

/*
 * Moves a boss that eases toward a spot beside the player and, on a repeating timer, charges in
 * for one melee attack. Update picks between trailing and charging by isAttack: Attack sets it,
 * and the Animator reaching Boss1-fly after the melee trigger clears it. A second timer fires a
 * head attack only while the boss is in flight, and FireLaze launches an aimed projectile. Both
 * Update and FireLaze need the Player-tagged object found in Start.
 */
using UnityEngine;

public class BossController : MonoBehaviour
{
    public GameObject player;
    public float distance = 20;
    public float distanceAttack = 20;
    public int timeActtack = 5;
    public int timeRangeAttack = 15;
    public int rangeAttackMelee = 15;
    private bool isAttack = false;
    private bool isAttackEnd = false;
    public Transform dausung;
    public Transform center;
    public GameObject rocketLaze;
    public float SpeedDan;
    private bool checkBayra;
    private Vector3 posMove;

    // Use this for initialization
    void Start()
    {
        isAttack = false;
        // The first call comes after timeActtack seconds, then every 20 seconds whether or not the
        // last charge has ended.
        InvokeRepeating("Attack", timeActtack, 20);
        InvokeRepeating("AttackDau", timeRangeAttack, 20);
        player = GameObject.FindGameObjectWithTag("Player");
        GameObject.Find("_MapController").GetComponent<MapController>().RestartMusicBoss();
    }

    void OnBecameVisible()
    {
        AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/bossGam") as AudioClip, gameObject.transform.position);
        AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/bossXuatHien") as AudioClip, gameObject.transform.position);
    }

    // Update is called once per frame
    void Update()
    {
        if (!isAttack)
        {
            if (myDistance() > 35)
            {
                gameObject.GetComponent<Animator>().SetBool("Run", false);
            }
            posMove = new Vector3(player.transform.position.x + distance, player.transform.position.y, 0);
            // Lerp by Time.deltaTime * 1.2 moves a fraction of the gap each frame, not a fixed
            // speed: at 0.02 s per frame that is 2.4% of the remaining x distance, so the boss
            // eases in.
            transform.position = Vector3.Lerp(transform.position, new Vector3(posMove.x, transform.position.y, transform.position.z), Time.deltaTime * 1.2f);
        }
        else
        {
            gameObject.GetComponent<Animator>().SetBool("Run", true);
            // The x offset from the player is normalized, which gives a unit vector of +1 or -1 on
            // x, so the target sits distanceAttack units from the player on the boss's own side.
            Vector3 posAttack = ((new Vector3(transform.position.x, 0, 0) - new Vector3(player.transform.position.x, 0, 0)).normalized * distanceAttack) + player.transform.position;
            transform.position = Vector3.Lerp(transform.position, new Vector3(posAttack.x, transform.position.y, transform.position.z), Time.deltaTime * 2);
            // isAttackEnd allows one Attack trigger per charge until Attack() clears it again.
            if (myDistance() < rangeAttackMelee && !isAttackEnd)
            {
                gameObject.GetComponent<Animator>().SetTrigger("Attack");
                isAttackEnd = true;
                checkBayra = true;
            }
            if (checkBayra)
            {
                if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Boss1-fly"))
                {
                    checkBayra = false;
                    isAttack = false;
                }
            }
        }
    }
    public void FireLaze()
    {
        AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/boss1Ban") as AudioClip, gameObject.transform.position);
        Vector3 direction = player.transform.position - dausung.position;
        // Subtracting 90 points the projectile's local up axis at the player: a player straight to
        // the right gives an atan2 of 0 and a rotation of -90, which maps up onto +x.
        var rot = (Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg) - 90;
        GameObject missile = (GameObject)Instantiate(rocketLaze, dausung.position, Quaternion.AngleAxis(rot, Vector3.forward));
        Vector3 heading = Quaternion.AngleAxis(rot, Vector3.forward) * new Vector3(0, 1, 1);
        // The 2D body takes only the x and y of the heading, so the push is SpeedDan along the
        // aim.
        missile.rigidbody2D.AddForce(heading * SpeedDan);
    }
    void Attack()
    {
        isAttack = true;
        isAttackEnd = false;
    }
    public void Boss1Dap()
    {
        AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/boss1Dap") as AudioClip, gameObject.transform.position);
    }
    void AttackDau()
    {
        // A head attack timed while the boss is in any other state is skipped until the next
        // 20-second repeat.
        if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Boss1-fly"))
        {
            gameObject.GetComponent<Animator>().SetTrigger("AttackHead");
        }
    }
    public float myDistance()
    {
        return Vector3.Distance(player.transform.position, transform.position);
    }
}

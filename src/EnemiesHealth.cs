/*
 * Sets up an enemy's loot, health and contact damage from its type and the current map, then
 * handles its death and its collisions with the player. Start rolls coin, gem and fuel counts and
 * scales health by map. Update watches for health at or below zero, then scatters the drops,
 * spawns effects, updates quests and counters and destroys the enemy. OnTriggerEnter2D is where
 * health is lost: a player in a fall state deals a killing blow, and any other contact hurts the
 * player unless the shield is on. On level 3, Update also ends the game when the enemy is left
 * behind.
 */
using UnityEngine;

public class EnemiesHealth : MonoBehaviour
{
    /// <summary>
    /// Selects the settings block in Start for values 1 to 6. Any other value keeps the inspector
    /// health and damage and drops nothing, since the loot counts stay 0.
    /// </summary>
    public int type;
    public float health;
    public GameObject effectDestroy;
    public Transform center;
    /// <summary>
    /// This is the damage dealt to the player per touch, and Start replaces it for types 1 to 6.
    /// </summary>
    public float damage;
    public GameObject particleDestroy;
    /// <summary>
    /// The loot counts are rolled once in Start and spent on death.
    /// </summary>
    private int coinNumber;
    private int gemNumber;
    private int fuelNumber;
    public GameObject coin;
    public GameObject gem;
    public GameObject fuel;
    /// <summary>
    /// Set after the death sounds play so they are not played twice.
    /// </summary>
    private bool playSound;
    /// <summary>
    /// Start overwrites this with the Player-tagged object, so an inspector value is not kept.
    /// </summary>
    public GameObject Player;
	// Use this for initialization
	void Start () {
        // The level 3 check in Update reads this object's position.
        Player = GameObject.FindGameObjectWithTag("Player");
        switch (type)
        {
            case 1:
                // Random.Range with ints leaves out the upper bound: a range of {2, 5} yields 2, 3
                // or 4, and equal bounds yield that value.
                coinNumber = Random.Range(VariableSetting.goldE1[0], VariableSetting.goldE1[1]);
                gemNumber = Random.Range(VariableSetting.gemE1[0], VariableSetting.gemE1[1]);
                fuelNumber = Random.Range(VariableSetting.fuelE1[0], VariableSetting.fuelE1[1]);
                // Map 1 uses the base values. Map 2 multiplies health by 4 for types 1 and 2 and
                // by 2 for the rest, and any other map multiplies it by 6 or 4. Damage keeps its
                // base value on every map.
                if (PlayerPrefs.GetInt("Map") == 1)
                {
                    health = VariableSetting.healthE1;
                    damage = VariableSetting.damageE1;
                }
                else if (PlayerPrefs.GetInt("Map") == 2)
                {
                    health = VariableSetting.healthE1 * 4;
                    damage = VariableSetting.damageE1 * 1;
                }
                else
                {
                    health = VariableSetting.healthE1 * 6;
                    damage = VariableSetting.damageE1 * 1;
                }
                break;
            case 2:
                coinNumber = Random.Range(VariableSetting.goldE2[0], VariableSetting.goldE2[1]);
                gemNumber = Random.Range(VariableSetting.gemE2[0], VariableSetting.gemE2[1]);
                fuelNumber = Random.Range(VariableSetting.fuelE2[0], VariableSetting.fuelE2[1]);
                if (PlayerPrefs.GetInt("Map") == 1)
                {
                    health = VariableSetting.healthE2;
                    damage = VariableSetting.damageE2;
                }
                else if (PlayerPrefs.GetInt("Map") == 2)
                {
                    health = VariableSetting.healthE2 * 4;
                    damage = VariableSetting.damageE2 * 1;
                }
                else
                {
                    health = VariableSetting.healthE2 * 6;
                    damage = VariableSetting.damageE2 * 1;
                }
                break;
            case 3:
                coinNumber = Random.Range(VariableSetting.goldE3[0], VariableSetting.goldE3[1]);
                gemNumber = Random.Range(VariableSetting.gemE3[0], VariableSetting.gemE3[1]);
                fuelNumber = Random.Range(VariableSetting.fuelE3[0], VariableSetting.fuelE3[1]);
                if (PlayerPrefs.GetInt("Map") == 1)
                {
                    health = VariableSetting.healthE3;
                    damage = VariableSetting.damageE3;
                }
                else if (PlayerPrefs.GetInt("Map") == 2)
                {
                    health = VariableSetting.healthE3 * 2;
                    damage = VariableSetting.damageE3 * 1;
                }
                else
                {
                    health = VariableSetting.healthE3 * 4;
                    damage = VariableSetting.damageE3 * 1;
                }
                break;
            case 4:
                coinNumber = Random.Range(VariableSetting.goldE4[0], VariableSetting.goldE4[1]);
                gemNumber = Random.Range(VariableSetting.gemE4[0], VariableSetting.gemE4[1]);
                fuelNumber = Random.Range(VariableSetting.fuelE4[0], VariableSetting.fuelE4[1]);
                if (PlayerPrefs.GetInt("Map") == 1)
                {
                    health = VariableSetting.healthE4;
                    damage = VariableSetting.damageE4;
                }
                else if (PlayerPrefs.GetInt("Map") == 2)
                {
                    health = VariableSetting.healthE4 * 2;
                    damage = VariableSetting.damageE4 * 1;
                }
                else
                {
                    health = VariableSetting.healthE4 * 4;
                    damage = VariableSetting.damageE4 * 1;
                }
                break;
            case 5:
                coinNumber = Random.Range(VariableSetting.goldE5[0], VariableSetting.goldE5[1]);
                gemNumber = Random.Range(VariableSetting.gemE5[0], VariableSetting.gemE5[1]);
                fuelNumber = Random.Range(VariableSetting.fuelE5[0], VariableSetting.fuelE5[1]);
                if (PlayerPrefs.GetInt("Map") == 1)
                {
                    health = VariableSetting.healthE5;
                    damage = VariableSetting.damageE5;
                }
                else if (PlayerPrefs.GetInt("Map") == 2)
                {
                    health = VariableSetting.healthE5 * 2;
                    damage = VariableSetting.damageE5 * 1;
                }
                else
                {
                    health = VariableSetting.healthE5 * 4;
                    damage = VariableSetting.damageE5 * 1;
                }
                break;
            case 6:
                coinNumber = Random.Range(VariableSetting.goldE6[0], VariableSetting.goldE6[1]);
                gemNumber = Random.Range(VariableSetting.gemE6[0], VariableSetting.gemE6[1]);
                fuelNumber = Random.Range(VariableSetting.fuelE6[0], VariableSetting.fuelE6[1]);
                if (PlayerPrefs.GetInt("Map") == 1)
                {
                    health = VariableSetting.healthE6;
                    damage = VariableSetting.damageE6;
                }
                else if (PlayerPrefs.GetInt("Map") == 2)
                {
                    health = VariableSetting.healthE6 * 2;
                    damage = VariableSetting.damageE6 * 1;
                }
                else
                {
                    health = VariableSetting.healthE6 * 4;
                    damage = VariableSetting.damageE6 * 1;
                }
                break;
        }

	}
	
	// Update is called once per frame
	void Update () {
        if (StartGameController.level == 3)
        {
            // Falling behind by more than 8 units on x ends the game, for example with the enemy
            // at 1 and the player at 10. GameOver is called on every frame the condition holds.
            if (gameObject.transform.position.x < Player.transform.position.x - 8)
            {
                Player.GetComponent<CharacterControllerX>().GameOver();
            }
        }

        // Death is checked here, not where damage is dealt, so the enemy dies in the first Update
        // after its health reaches 0 or below.
        if (health == 0 || health < 0){
            AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/coin") as AudioClip, gameObject.transform.position);
            if (coinNumber > 0)
            {
                // Each drop spawns 0, 1 or 2 units right and up of the enemy, because integer
                // Random.Range(0, 3) excludes 3. It is pushed with a sideways force from -300 to
                // 299 and an upward force from 1000 to 1999.
                for (int i = 0; i < coinNumber; i++)
                {
                    GameObject coinIns = (GameObject)Instantiate(coin, new Vector3(gameObject.transform.position.x + Random.Range(0, 3), gameObject.transform.position.y + Random.Range(0, 3), gameObject.transform.position.z), gameObject.transform.rotation);
                    coinIns.rigidbody2D.AddForce(new Vector2(Random.Range(-300, 300), Random.Range(1000,2000)));
                }
            }
            if (gemNumber > 0)
            {
                for (int i = 0; i < gemNumber; i++)
                {
                    GameObject gemIns = (GameObject)Instantiate(gem, new Vector3(gameObject.transform.position.x + Random.Range(0, 3), gameObject.transform.position.y + Random.Range(0, 3), gameObject.transform.position.z), gameObject.transform.rotation);
                    gemIns.rigidbody2D.AddForce(new Vector2(Random.Range(-300, 300), Random.Range(1000, 2000)));
                }
            }
            if (fuelNumber > 0)
            {
                for (int i = 0; i < fuelNumber; i++)
                {
                    GameObject fuelIns = (GameObject)Instantiate(fuel, new Vector3(gameObject.transform.position.x + Random.Range(0, 3), gameObject.transform.position.y + Random.Range(0, 3), gameObject.transform.position.z), gameObject.transform.rotation);
                    fuelIns.rigidbody2D.AddForce(new Vector2(Random.Range(-300, 300), Random.Range(1000, 2000)));
                }
            }
            // Effects appear at center when it is set, otherwise at the enemy's own position.
            // particleDestroy is optional in both cases.
            if (center != null)
            {
                Instantiate(effectDestroy, center.transform.position, center.transform.rotation);
                if (particleDestroy != null)
                {
                    Instantiate(particleDestroy, center.transform.position, center.transform.rotation);
                }
            }
            else
            {
                Instantiate(effectDestroy, gameObject.transform.position, gameObject.transform.rotation);
                if (particleDestroy != null)
                {
                    Instantiate(particleDestroy, gameObject.transform.position, gameObject.transform.rotation);
                }
            }

            // Outside the tutorial, the first kill completes quest 5 (slot 4) once. Inside the
            // tutorial, the kill sets TutorialController.isFail to false instead.
            if (!QuestController.arrQuest[4] && !TutorialController.isTutorial)
            {
                QuestController.arrQuest[4] = true;
                GameObject.Find("_QuestController").GetComponent<QuestController>().CompleteQuest(5,1);
            }
            else if (TutorialController.isTutorial)
            {
                TutorialController.isFail = false;
            }
            // Both kill counters grow by one per enemy death.
            PropsStarPlayer.enemy++;
            PropsStarPlayer.enemyMission32++;
            if (!playSound)
            {
                // The death sounds play alongside the coin sound played at the top of this block.
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/chet") as AudioClip, gameObject.transform.position);
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/No") as AudioClip, gameObject.transform.position);
                playSound = true;
            }
            
            // Destroy takes effect after this frame, so the death block runs for a single frame.
            Destroy(gameObject);
        }
	}
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Player")
        {
            // Any of the five fall states kills the enemy outright and the player is not hurt. The
            // 100000 subtracted leaves any lower health at or under 0 for the next Update.
            if (coll.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hun-superFall") ||
                 coll.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hun-supperFall2") ||
                 coll.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hun-supperFall3") ||
                 coll.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hun-supperFall4") ||
                 coll.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hun-supperFall5"))
            {
                health -= 100000;
            }
            else if (coll.gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hun-run1"))
            {
                if (!CharacterControllerX.isActiveShield)
                {
                    coll.GetComponent<HealthPlayer>().health -= damage;
                    coll.GetComponent<HealthPlayer>().Hurt();
                    AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/Attack") as AudioClip, gameObject.transform.position);
                }
            }
            else
            {
                if (!CharacterControllerX.isActiveShield)
                {
                    coll.GetComponent<HealthPlayer>().health -= damage;
                    coll.GetComponent<HealthPlayer>().Hurt();
                    AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/Attack") as AudioClip, gameObject.transform.position);
                }
            }

        }
    }
    
}

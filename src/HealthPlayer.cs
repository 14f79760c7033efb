/*
 * Tracks the player's health, drives the health bar and marks death. Start sets the maximum from
 * PointController1.health, or 800 with the health power-up, and works out quarter thresholds from
 * it. A tutorial run then raises health to 10000. Update writes the bar percentage each frame and
 * flags CharacterControllerX once health falls below 1. Hurt plays sound and effects, and outside
 * the tutorial it can end the game at level 5. Hurt does not lower health itself.
 */
using UnityEngine;

public class HealthPlayer : MonoBehaviour {

    public float healthMax;
    public float health;
    public GameObject healthBar, hurtOb;
    public Transform posHurt;
    public GameObject hunHead;
    float _100percent, _75percent, _50percent, _25percent;
    Animator animator;
    int isHealth;
    int level;
    bool isDealth = false;
    public SpriteRenderer hunHeadSprite;
    public Sprite arrHead;
	// Use this for initialization
	void Start () {
        animator = hunHead.GetComponent<Animator>();
        isHealth = 100;
        healthBar = GameObject.Find("HealthBar");

        // Upgrade levels 0 to 5 give 400 to 650 in steps of 50. Any other value leaves the maximum
        // set in the inspector.
        switch (PointController1.health)
        {
            case 0:
                healthMax = 400f;
                break;
            case 1:
                healthMax = 450f;
                break;
            case 2:
                healthMax = 500f;
                break;
            case 3:
                healthMax = 550f;
                break;
            case 4:
                healthMax = 600f;
                break;
            case 5:
                healthMax = 650f;
                break;

        }
        health = healthMax;
        // The power-up replaces both values before the thresholds are worked out, so the
        // thresholds follow 800.
        startWithPowerUp();
        // With a maximum of 400 the thresholds are 300, 200 and 100.
        _75percent = health / 100 * 75;
        _50percent = health / 100 * 50;
        _25percent = health / 100 * 25;
        _100percent = health;
        

        hunHead.GetComponent<SpriteRenderer>().sprite = arrHead;
        level = PlayerPrefs.GetInt("Level");
        // This is set after the thresholds, so they still follow the normal maximum.
        if (TutorialController.isTutorial)
        {
            health = 10000;
        }
	}
    void startWithPowerUp()
    {
        if (PropsStarPlayer.isPowerHealth == true)
        {
            health = 800;
            healthMax = 800f;
        }
    }
	// Update is called once per frame
	void Update () {

        // Health 300 of 400 shows as 75; the cast truncates, so 299 shows as 74.
        healthBar.GetComponent<EnergyBar>().valueCurrent = (int)(health / healthMax * 100);

        if (health < 1f)
        {
            this.gameObject.GetComponent<CharacterControllerX>().isDealth = true;
            CharacterControllerX.isPlayerDealth = true;
            // The flags are set on every frame below 1, but the guard plays the death sound only
            // once.
            if (!isDealth)
            {
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Player/nguoichet") as AudioClip, this.gameObject.transform.position);
                isDealth = true;
            }
        }
        // isHealth changes only when health enters a new quarter. With a maximum of 400, health
        // 250 sets it to 75. Going back into the top quarter also clears isDealth, so the death
        // sound can play again.
        if (health > _75percent && health <= _100percent && isHealth != 100)
        {
            isHealth = 100;
            isDealth = false;
        }
        else if (health > _50percent && health <= _75percent && isHealth != 75)
        {
            isHealth = 75;
        }
        else if (health > _25percent && health <= _50percent && isHealth != 50)
        {
            isHealth = 50;
        }
        else if (health <= _25percent && isHealth != 25)
        {
            isHealth = 25;
        }
        
	}
    /// <summary>
    /// Ends the level, stops the camera and calls Gameover on the object named TutorialController.
    /// </summary>
    void fail()
    {
        this.gameObject.GetComponent<CharacterControllerX>().endLevel = true;
        Camera.main.GetComponent<MyCameraMove>().isStop = true;
        GameObject.Find("TutorialController").GetComponent<TutorialController>().Gameover();
    }
    public void Hurt()
    {
        if (!this.gameObject.GetComponent<CharacterControllerX>().isDealth)
        {
            // The integer Range leaves out its upper bound, so each of the two hurt sounds has an
            // even chance.
            int rd = UnityEngine.Random.Range(0, 2);
            if (rd == 0)
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Player/hurt") as AudioClip, this.gameObject.transform.position);
            else
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Player/hurt2") as AudioClip, this.gameObject.transform.position);

        }
        if (TutorialController.isTutorial)
        {        
                Instantiate(hurtOb,posHurt.position,hurtOb.transform.rotation );             
                // The trigger is set only from the idle state, so hits during the hurt animation
                // do not queue it again.
                if (animator.GetCurrentAnimatorStateInfo(0).IsName("HunHeadIdle"))
                {
                    animator.SetTrigger("Hurt");
                }
                TutorialController.isFail = true;
            
        }
        else
        {
            // At level 5 any hit ends the game at once.
            if (level == 5)
            {
                StartGameController.Player.GetComponent<CharacterControllerX>().GameOver();
            }
            PropsStarPlayer.enemyMission32 = 0;
            // The effect is shown only while the player still has health.
            if (health > 1f)
            {
                Instantiate(hurtOb, posHurt.position, hurtOb.transform.rotation);
                if (animator.GetCurrentAnimatorStateInfo(0).IsName("HunHeadIdle"))
                {
                    animator.SetTrigger("Hurt");
                }
            }
        }
        
    }
}

/*
 * Drives the player character of a side-scrolling runner. Every frame, Update moves the player
 * right at a speed that depends on its state and picks one branch: running, winning, dead, fallen
 * off, jetpack, or falling back in after a jetpack or respawn. It also turns the rocket fire flag
 * on or off based on the closest copter enemy. Input handlers (Jump, DoubleJump, SupperFall,
 * Sliding) apply forces and animator flags, with maxJump counting the jumps left until a landing
 * resets it to 2. Collision and trigger callbacks detect landings, box stomps, leaving the camera,
 * the finish line and tutorial panels; the panels freeze time until the matching input resumes it.
 * Power-ups run as coroutines that set a flag and clear it later, and much state is shared through
 * static fields on other controllers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterControllerX : MonoBehaviour {
    /// <summary>
    /// Separate from TutorialController.isTutorial; Jump and DoubleJump read it only to skip quest
    /// completion.
    /// </summary>
    public bool isTutorial;
	private Rigidbody2D rigid;
	private Animator animator;
	public GameObject body;
	public GameObject eRocket;
	public GameObject shadow;
	public GameObject particleKhoi;
	public GameObject particleLua;
	/// <summary>
	/// Speed assigned to speed while sliding; endSliding puts speedRun back.
	/// </summary>
	public float speedTruot;
	public float speedRun;
	public GameObject truot;
    /// <summary>
    /// Units per second the player is translated right in Update; the win branch uses a third of it
    /// and the jetpack branches five times it.
    /// </summary>
    public float speed = 20f;
    /// <summary>
    /// Upward force Jump adds after zeroing velocity, so every single jump starts from the same
    /// vertical speed.
    /// </summary>
    public float jump = 200f;
    public float jumpDouble = 200f;
    /// <summary>
    /// Base stomp force; SupperFall halves it and multiplies by 1 to 5 according to the stomp
    /// level.
    /// </summary>
    public float superFall = 200f;
    /// <summary>
    /// Jumps left. Jump needs more than 1 and DoubleJump more than 0, so from the ground you get
    /// one jump plus one double jump. Landing, sliding and hoiSinh reset it to 2.
    /// </summary>
    public int maxJump = 2;
    bool onGround = false;

    /// <summary>
    /// End point of the ground Linecast drawn from the player's own position.
    /// </summary>
    public Transform groudCheck;
	public UILabel label;
    public GameObject[] arrSung;
	public bool isDealth;
	public GameObject[] maps;
	bool isCameraback = false;
    Vector3 move;
    /// <summary>
    /// The weapon object chosen by switchArmo; the death branch of Update sets Dealth on its
    /// Animator.
    /// </summary>
    GameObject armoCurrent;
	public GameObject namCham;
	public GameObject Shield;
	public bool isDoubleDamage;
	public GameObject dialogGameOver;
	public GameObject dialogSaveMe;
	public GameObject winDialog;
	/// <summary>
	/// Set when the player touches the MainCamera-tagged trigger outside the tutorial; drives the
	/// fall-off branch of Update until hoiSinh clears it.
	/// </summary>
	public bool Fall;
	public bool isJetpack;
	/// <summary>
	/// While true, Update checks jetpack energy each frame. useJetpack clears it so the jetpack
	/// starts only once, and the jetpack coroutine sets it again when it ends.
	/// </summary>
	public bool isStartRun;
	public Transform posHoiSinh;
	public GameObject Gun;
	public GameObject clock;
	/// <summary>
	/// Ensures the save-me or game-over dialog opens only once per death; hoiSinh clears it.
	/// </summary>
	bool isOne = false;
	/// <summary>
	/// Set by GameOver and WinDialog; it stops the normal running branch of Update.
	/// </summary>
	public bool endLevel;
	int currentWeapons = 0;
	/// <summary>
	/// True while the player's BoxCollider2D is disabled, during the jetpack coroutine or battu. In
	/// Update it separates the timed jetpack flight from the search for a landing spot.
	/// </summary>
	public bool isBatu;

	public GameObject copter1;
	public GameObject copter2;
	/// <summary>
	/// Set after a jetpack ends and after hoiSinh. The isFalling branch of Update clears it
	/// together with the other death and level flags once the ground check hits Ground or Box.
	/// </summary>
	bool isFalling = false;
	public int healthBoxTru;
	public GameObject LazeBean;
	public AudioClip[] arrClips;
    public ScreenTouchX touch;
    /// <summary>
    /// Static so other scripts can read it without a reference; this class only ever sets it to
    /// false.
    /// </summary>
    public static bool isPlayerDealth;


    public AudioSource audioPlayer;
    public AudioClip clipRun;
    /// <summary>
    /// Keeps the run clip from restarting every frame while a run animation plays.
    /// </summary>
    bool isRun = false;
    public GameObject[] panelsTut;
    public GameObject textCompleteTut;
    /// <summary>
    /// Static shield state, cleared in Start and set for a limited time by activeShield.
    /// </summary>
    public static bool isActiveShield;
    bool isWin;
    public UISprite leftControl;
    public UISprite rightControl;

    /// <summary>
    /// On-screen button positions captured in Start, so resetBtnSlice and resetBtnJump can move the
    /// buttons back.
    /// </summary>
    Vector3 posLeft;
    Vector3 posRight;
    /// <summary>
    /// Makes WinDialog run once even if the Finish trigger is entered more than once.
    /// </summary>
    bool showWin;
    /// <summary>
    /// Resets per-run statics and flags, caches components and selects the equipped weapon before
    /// the first Update.
    /// </summary>
    void Start () {
        isActiveShield = false;
        startWithPowerUp ();

        // The game starts without Time Stop
        Time.timeScale = 1f;

        // By default the camera doesn't has a back to start in the X axis
        isCameraback = false;

        // of course aint her dealthen
        isDealth = false;

        //component
        rigid = transform.rigidbody2D;
        // Cleared here because it is static and would otherwise carry over from a previous scene.
        isPlayerDealth = false;
        animator = gameObject.GetComponent<Animator> ();

        // Must run before any death, because the death branch of Update uses armoCurrent.
        switchArmo();
        posLeft = leftControl.gameObject.transform.position;
        posRight = rightControl.gameObject.transform.position;
        // Writes the same magnet value startWithPowerUp may already have set to true, keeping the
        // support controller in line with the permanent magnet power.
        GameObject.Find("_SupportController").GetComponent<SupportController>().mangetActive = PropsStarPlayer.isPowerMagnet;

        isWin = false;
    }

    /// <summary>
    /// Types 1 to 6 play arrClips[0] to arrClips[5] on this object's AudioSource, type 9 replays
    /// arrClips[5], and type 7 plays a clip loaded from Resources at the player's position. Any
    /// other type, or any call once GameController.isGameOver is set, does nothing.
    /// </summary>
    public void playSound(int type)
    {
        if(!GameController.isGameOver)
        {
            switch(type)
            {
                case 1:
                    GetComponent<AudioSource>().clip = arrClips[0];
                    GetComponent<AudioSource>().Play();
                    break;
                case 2:
                    GetComponent<AudioSource>().clip = arrClips[1];
                    GetComponent<AudioSource>().Play();
                    break;
                case 3:
                    GetComponent<AudioSource>().clip = arrClips[2];
                    GetComponent<AudioSource>().Play();
                    break;
                case 4:
                    GetComponent<AudioSource>().clip = arrClips[3];
                    GetComponent<AudioSource>().Play();
                    break;
                case 5:
                    GetComponent<AudioSource>().clip = arrClips[4];
                    GetComponent<AudioSource>().Play();
                    break;
                case 6:
                    GetComponent<AudioSource>().clip = arrClips[5];
                    GetComponent<AudioSource>().Play();
                    break;
                case 7:
                    AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Player/sung ban lua") as AudioClip, gameObject.transform.position);
                    break;
                case 9:
                    GetComponent<AudioSource>().clip = arrClips[5];
                    GetComponent<AudioSource>().Play();
                    break;
            }
        }
    }

    /// <summary>
    /// Rocket firing is allowed only when the closest copter enemy is ahead and within range.
    /// Example: player x 10, enemy x 25, range 20 gives a difference of 15, which is under 20, so
    /// isFire is set. In every other case the AudioSource stops and firing is cleared.
    /// </summary>
    void Update() {
        if (CopterController.enemyClosest != null)
        {
            if (CopterController.enemyClosest.transform.position.x > transform.position.x)
            {
                if (CopterController.enemyClosest.transform.position.x - transform.position.x < RocketCreater.range)
                {
                    RocketCreater.isFire = true;
                }
                else
				{
					GetComponent<AudioSource>().Stop();
                    RocketCreater.isFire = false;
				}
            }
            else
			{
				GetComponent<AudioSource>().Stop();
                RocketCreater.isFire = false;
			}
        }
        else
        {
			GetComponent<AudioSource>().Stop();
            RocketCreater.isFire = false;
        }

        // Cleared every frame; nothing in this class sets it back to true.
        gameObject.GetComponent<Animator>().SetBool("Run", false);

        // Starts the jetpack as soon as energy is above zero; otherwise it restores normal
        // gravity.
        if(isStartRun)
        {
            if (GameController.jetpackEnergy > 0)
            {
                useJetpack ();
            }
            else
            {
                gameObject.rigidbody2D.gravityScale = 1;
            }
        }

        // The fisrt condition is that your'e alive
        // and the second is that your not falling
        // and tahdt you are not in a Jetpack time
        if (!isDealth && !Fall && !isJetpack && !endLevel &&!isFalling && !isWin) {
            // For example, speed 20 at 60 frames per second moves the player about 0.33 units per
            // frame; the move is in local space.
            float moveX = Time.deltaTime * speed;
            transform.Translate (moveX, 0f, 0f);
            Gun.SetActive (true);
            // Once the landing animation plays, both jump flags are cleared so the animator can
            // return to running.
            if (animator.GetCurrentAnimatorStateInfo (0).IsName ("hun- tiepdat")) {
                gameObject.GetComponent<Animator>().SetBool("DoubleJump", false);
                gameObject.GetComponent<Animator>().SetBool("SingleJump", false);
            }
            if (animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-falling")) {
                gameObject.GetComponent<Animator>().SetBool("SingleJump", false);
            }

            if(animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-run1") || animator.GetCurrentAnimatorStateInfo (0).IsName ("hun- tiepdat") || animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-run2"))
            {
                // The game controller is looked up by name every frame. While paused, the run
                // sound and shadow are turned off.
                if(!GameObject.Find("_GameController").GetComponent<GameController>().isPause)
                {

                shadow.SetActive(true);

                if(!isRun)
                    {
                    audioPlayer.clip = clipRun;
                    audioPlayer.Play();
                    isRun = true;
                    }
                gameObject.GetComponent<Animator>().SetBool("OnGround", false);
                }
                else
                {
                    audioPlayer.Stop();
                    isRun = false;
                    shadow.SetActive(false);
                }
            }
            else
            {
                audioPlayer.Stop();
                isRun = false;

                shadow.SetActive(false);
            }
            // This check tests only the Ground layer, unlike Jump and the isFalling branch, which
            // also accept Box.
            bool grounded = Physics2D.Linecast (transform.position, groudCheck.position, 1 << LayerMask.NameToLayer ("Ground"));
            if (grounded) {

                // Only when the animator has not yet reached a run state does landing set
                // OnGround, clear the stomp flags and reset the jump count.
                if (!animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-run1")) {
                    if (!animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-run2")) {
                        animator.SetBool ("OnGround", true);
                        unSuperFall ();
                        maxJump = 2;
                    }
                }
				
                onGround = true;
                touch.wakeup = true;
            }
            else
            {
                // Airborne: no run sound and no shadow.
                audioPlayer.Stop();
				shadow.SetActive (false);
            }
        }
        else if(isWin)
        {
            // After winning, the player keeps walking at a third of the speed, e.g. 20 becomes
            // about 6.7 units per second.
            float moveX = Time.deltaTime * speed / 3;
            transform.Translate (moveX, 0f, 0f);
            Gun.SetActive (true);
        }
        else if(isDealth) {
            audioPlayer.Stop();
            animator.SetBool ("Dealth", true);

            if( GameObject.Find("Skull") != null)
            {
                GameObject.Find("Skull").GetComponent<TimeBarController>().isPause = true;
            }

            // isCameraback makes this block run once per death. hoiSinh clears it for the next
            // death.
            if (!isCameraback) {
                // The camera isn't back yet 
                isCameraback = true;

                armoCurrent.GetComponent<Animator>().SetBool("Dealth", true);

                // stops all backgrounds from moving
                foreach (GameObject map in maps) {

                    map.GetComponent<ParallaxController>().setStop();
                }

                // Shifts the collider away from the body while dead; hoiSinh restores the center
                // to (1.22, 1.25).
                gameObject.GetComponent<BoxCollider2D>().center = new Vector2(-10, 2);
            }
        }

        else if(Fall)
        {

            audioPlayer.Stop();
            if( GameObject.Find("Skull") != null)
            {
                GameObject.Find("Skull").GetComponent<TimeBarController>().isPause = true;
            }
            Camera.main.GetComponent<MyCameraMove>().isStop = true;

            // Each frame, casts rays straight down from 22 points spaced 4 units apart starting at
            // posHoiSinh. The player moves to the first point that hits Ground and is not named
            // childBox; e.g. a hit at i = 3 places it 12 units right of posHoiSinh. If nothing is
            // hit, the position is left unchanged.
            int layerMask = 1 << LayerMask.NameToLayer("Ground");
            for(int i = 0; i < 22; i++)
            {
                Vector3 posStart = new Vector3 (posHoiSinh.position.x + i * 4, posHoiSinh.position.y, posHoiSinh.position.z);
                RaycastHit2D hit = Physics2D.Raycast (posStart, -Vector2.up, 100f, layerMask);
                //The first parameter is the position to shootthe ray from
                //the second parameter is the direction to shoot the ray
                //the third parameter is the distance the ray will check to see if it hits anything
                //and the last parameter is a test against the layers we want to check

                //“If the Raycast hits something, that object will be stored in the “hit” variable. 
                //In order to access what the Raycast hits, we will use the .collider accessor of the hit ray. 
                //Likewise to get the point of collision of the Raycast we will use the .point accessor of the hit ray”

                Debug.DrawLine(posStart, hit.point, Color.red);//An accessor for the point in space of the hit.

                if (hit.collider != null && hit.collider.name != "childBox") {
                    gameObject.transform.position = posStart;
                    break;
                }
            }


            // Zero scale hides the player until hoiSinh restores 0.7.
            gameObject.transform.localScale = new Vector3(0, 0, 0);
            Gun.SetActive(false);
            isStartRun = false;

            // Tutorial indexes 2 and 13 go straight to game over; otherwise the save-me dialog
            // opens with vibration and a countdown. Outside the first tutorial, the save-me dialog
            // is always used.
            if (!isOne && !GameController.isWin) {
                GameController.isGameOver = true;
                if (!FirstTutorialController.isFirstTut) {
                    dialogSaveMe.SetActive (true);
                    if(SettingSoundGame.Vibrate)
                        Handheld.Vibrate();
                    clock.SendMessage ("StartCount");
                } else {
                    if (FirstTutorialController.indexFirstTut == 2 || FirstTutorialController.indexFirstTut == 13) {
                        dialogGameOver.SetActive (true);
                    } else {
                        dialogSaveMe.SetActive (true);
                        if(SettingSoundGame.Vibrate)
                            Handheld.Vibrate();
                        clock.SendMessage ("StartCount");
                    }
                }
                isOne = true;
            }
        }
        else if(isJetpack && isBatu)
        {
            Gun.SetActive (false);
            gameObject.GetComponent<Animator>().SetBool("JetPack", true);
            float moveX = Time.deltaTime * speed * 5;
            transform.Translate (moveX, 0f, 0f);
            rigidbody2D.gravityScale = 0;
            Camera.main.GetComponent<MyCameraMove> ().dampTime = 0.1f;
        }

        else if(!isBatu && isJetpack)
        {
            Gun.SetActive (false);
            gameObject.GetComponent<Animator>().SetBool("JetPack", true);
            float moveX = Time.deltaTime * speed * 5;
            transform.Translate (moveX, 0f, 0f);
            rigidbody2D.gravityScale = 0;
            int layerMask = 1 << LayerMask.NameToLayer("Ground");
            bool isGroundAhead = true;
            for(int i = 0; i < 20; i++)
            {
                Vector3 posStart = new Vector3 (transform.position.x + i * 4, transform.position.y, transform.position.z);
                RaycastHit2D hit = Physics2D.Raycast (posStart, -Vector2.up, 100f, layerMask);
                if (hit.collider != null && hit.collider.name != "childBox") {
                    continue;
                }
                else
                {
                    // A single missing probe is enough to keep flying; the loop does not stop
                    // early, so all 20 points are always checked.
                    isGroundAhead = false;
                }
            }

            if(isGroundAhead)
            {
                isJetpack = false;
                Gun.SetActive (true);
                isFalling = true;
                gameObject.GetComponent<HealthPlayer>().health = gameObject.GetComponent<HealthPlayer> ().healthMax;
                gameObject.GetComponent<Animator>().SetBool("JetPack", false);

                rigidbody2D.gravityScale = 1;
                Camera.main.GetComponent<MyCameraMove> ().dampTime = 0.5f;
            }
        }
        else if(isFalling)
        {
            bool grounded = Physics2D.Linecast (transform.position, groudCheck.position, 1 << LayerMask.NameToLayer ("Ground") | 1 << LayerMask.NameToLayer ("Box"));
            if (grounded) {
                isFalling = false;
                isDealth = false;
                isPlayerDealth = false;
                Fall = false;
                isJetpack = false;
                endLevel = false;
                Gun.SetActive (true);
            }
        }
    }

    /// <summary>
    /// Applies permanent power-ups bought before the run: the magnet is switched on with no
    /// timeout, and double damage stays on because activeDoubleDamage's timer is never started for
    /// it.
    /// </summary>
    void startWithPowerUp()
    {
        if (PropsStarPlayer.isPowerMagnet)
        {
            namCham.GetComponent<Animator> ().SetBool ("Active",true);
            GameObject.Find("_SupportController").GetComponent<SupportController>().mangetActive = true;
        }

        if(PropsStarPlayer.isPowerDamage)
        {
            isDoubleDamage = true;
        }
        
    }

    /// <summary>
    /// Invoked 1.3 seconds after a tutorial input succeeds or fails. Step 3 also ends the slide the
    /// tutorial started, and the praise text is shown only when the step was not failed.
    /// </summary>
    public void CheckCompleteTut()
    {
        if(TutorialController.isTutorial && TutorialController.index_Tut == 3)
        {
            endSliding();
        }
        if(!TutorialController.isFail)
        {
            StartCoroutine("ActiveText");
        }
        else
        {
            textCompleteTut.SetActive(false);
        }
    }

    /// <summary>
    /// Chooses the praise text by tutorial index, shows it, then hides it 2 seconds later. Indexes
    /// outside 0 to 6 keep whatever text the label already had.
    /// </summary>
    IEnumerator ActiveText()
    {
        switch(TutorialController.index_Tut)
        {
            case 0:
                textCompleteTut.GetComponent<UILabel>().text = "Good!";
            break;

            case 1:
                textCompleteTut.GetComponent<UILabel>().text = "Great!";
                break;

            case 2:
                textCompleteTut.GetComponent<UILabel>().text = "Great!";
                break;

            case 3:
                textCompleteTut.GetComponent<UILabel>().text = "Awesome!";
                break;

            case 4:
                textCompleteTut.GetComponent<UILabel>().text = "Fantastic!";
                break;

            case 5:
                textCompleteTut.GetComponent<UILabel>().text = "Wonderful!";
                break;

            case 6:
                textCompleteTut.GetComponent<UILabel>().text = "Excellent!";
                break;
        }
        textCompleteTut.SetActive(true);
        yield return new WaitForSeconds(2f);
        textCompleteTut.SetActive(false);
    }

    /// <summary>
    /// A jump needs ground or a box under the player, the player alive, two jumps left, and no jump
    /// or fall animation already playing.
    /// </summary>
    public void Jump () 
    {
        bool grounded = Physics2D.Linecast (transform.position, groudCheck.position, 1 << LayerMask.NameToLayer ("Ground") | 1 << LayerMask.NameToLayer ("Box"));
        if (grounded && !isDealth && maxJump > 1) {
            if (!animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-jump2")) {
                if (!animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-jump1")) {
                    if (!animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-fallSupperJump")) {
                        if (!animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-falling")) {
                            // Step 0 is passed by jumping. The panel is hidden, time and audio
                            // resume, and the index moves to 1.
                            if (TutorialController.isTutorial && TutorialController.index_Tut == 0) {
                                TutorialController.isFail = false;
                                panelsTut [0].SetActive (false);
                                Time.timeScale = 1f;
                                TutorialController.index_Tut++;
								AudioListener.pause = false;
                                Invoke("CheckCompleteTut", 1.3f);
                            } else {
                                // Steps 1 and 2 both complete as step 2.
                                if (TutorialController.isTutorial && (TutorialController.index_Tut == 1 || TutorialController.index_Tut == 2)) {
                                    TutorialController.isFail = false;
                                    panelsTut [1].SetActive (false);
                                    Time.timeScale = 1f;
                                    TutorialController.index_Tut = 2;
                                    AudioListener.pause = false;
                                    Invoke(
                                    "CheckCompleteTut", 1.3f);
                                } else if (TutorialController.isTutorial && TutorialController.index_Tut == 4) {
                                    TutorialController.isFail = true;
                                    panelsTut [3].SetActive (false);
                                    Time.timeScale = 1f;
                                    AudioListener.pause = false;
                                    Invoke("CheckCompleteTut", 1.3f);
                                } else if (TutorialController.isTutorial && TutorialController.index_Tut == 5) {
                                    TutorialController.isFail = false;
                                    panelsTut [4].SetActive (false);
                                    Time.timeScale = 1f;
                                    AudioListener.pause = false;
                                    Invoke("CheckCompleteTut", 1.3f);
                                } else if (TutorialController.isTutorial && TutorialController.index_Tut == 6) {
                                    TutorialController.isFail = false;
                                    panelsTut [5].SetActive (false);
                                    Time.timeScale = 1f;
                                    AudioListener.pause = false;
                                    Invoke("CheckCompleteTut", 1.3f);
                                }

                            }

                            // After a jump the on-screen buttons become stomp and double jump
                            // until a landing sets them back to slide and jump.
                            gameObject.GetComponent<Animator> ().SetTrigger ("Jump");
                            animator.SetBool ("OnGround", false);
                            leftControl.spriteName = "btnSuperFall";
                            rightControl.spriteName = "btnDoubleJump";
                            gameObject.GetComponent<Animator> ().SetBool ("SingleJump", true);
                            gameObject.GetComponent<Animator> ().SetBool ("DoubleJump", false);
                            rigid.velocity = Vector3.zero;
                            rigid.AddForce (Vector3.up * jump);
                            // 2 becomes 1, leaving exactly one double jump.
                            maxJump--;

                            eRocket.GetComponent<Animator>().SetTrigger("Rocket");

                            // The quest flag makes CompleteQuest(1, 1) run only once.
                            if (!QuestController.arrQuest [0] && !isTutorial) {
                                QuestController.arrQuest [0] = true;
                                GameObject.Find ("_QuestController").GetComponent<QuestController> ().CompleteQuest (1, 1);
                            }

                            AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Player/jump") as AudioClip, gameObject.transform.position);
                        }
                    }
                }
            }
		}
	}

    /// <summary>
    /// Works only from the first jump or falling animation with a jump left. After Jump, maxJump is
    /// 1; a double jump takes it to 0, and further presses do nothing until a landing resets it.
    /// </summary>
    public void DoubleJump () 
    {
        if (!isDealth && maxJump > 0) {
            if (animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-jump1") || animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-falling")) {
                gameObject.GetComponent<Animator> ().SetBool ("DoubleJump", true);
                animator.SetBool ("OnGround", false);
                leftControl.spriteName = "btnSuperFall";
                rightControl.spriteName = "btnDoubleJump";
                gameObject.GetComponent<Animator> ().SetBool ("SingleJump", false);
                rigid.velocity = Vector3.zero;
                // Velocity was just zeroed, so this sets a horizontal speed of 4 with no vertical
                // speed before the upward force is added.
                rigid.velocity = new Vector3(rigid.velocity.x + 4, 0);
                rigid.AddForce (Vector3.up * jumpDouble);
                maxJump--;

                // Double jumps are counted for a mission whether or not the quest below is already
                // complete.
                PropsStarPlayer.jumpMission50++;

                // Completes quest 2 once, outside the tutorial.
                if (!QuestController.arrQuest [1] && !isTutorial) {
                    QuestController.arrQuest [1] = true;
                     GameObject.Find ("_QuestController").GetComponent<QuestController> ().CompleteQuest (2, 1);
                }
                AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Player/jump2") as AudioClip, gameObject.transform.position);
            }
		}
	}

	/// <summary>
	/// Clears all five stomp animation flags so a landing leaves no stomp state behind.
	/// </summary>
	void unSuperFall(){
		gameObject.GetComponent<Animator>().SetBool("SupperFall",false);
		gameObject.GetComponent<Animator>().SetBool("SupperFall2",false);
		gameObject.GetComponent<Animator>().SetBool("SupperFall3",false);
		gameObject.GetComponent<Animator>().SetBool("SupperFall4",false);
		gameObject.GetComponent<Animator>().SetBool("SupperFall5",false);
	}
		
	/// <summary>
	/// The stomp level picks the animation flag and a force multiplier from 1 to 5 times half of
	/// superFall. Example: superFall 200 and stomp 2 push down with 3 × 100 = 300. Stomp levels
	/// outside 0 to 4 do nothing.
	/// </summary>
	public void SupperFall(){
        switch(PointController1.stomp)
        {
            case 0:
                gameObject.GetComponent<Animator>().SetBool ("SupperFall",true);
                rigid.AddForce (new Vector3 (0, -1, 0) * superFall/2);
                break;
            case 1:
                gameObject.GetComponent<Animator>().SetBool ("SupperFall2",true);
                rigid.AddForce (new Vector3 (0, -2, 0)* superFall/2);
                break;
            case 2:
                gameObject.GetComponent<Animator>().SetBool ("SupperFall3",true);
                rigid.AddForce (new Vector3 (0, -3, 0)* superFall/2);
                break;
            case 3:
                gameObject.GetComponent<Animator>().SetBool ("SupperFall4",true);
                rigid.AddForce (new Vector3 (0, -4, 0)* superFall/2);
                break;
            case 4:
                gameObject.GetComponent<Animator>().SetBool ("SupperFall5",true);
                rigid.AddForce (new Vector3 (0, -5, 0)* superFall/2);
                break;
        }
	}

    /// <summary>
    /// Called by Invoke 1.2 seconds after a tutorial panel opens, releasing the input lock the
    /// panel set.
    /// </summary>
    void resetControl()
    {
        ScreenTouchX.isControll = false;
    }
	void OnTriggerEnter2D (Collider2D collider) {
		// Touching the camera-tagged trigger ends the run. In the tutorial it marks the step
		// failed and respawns at once; otherwise it sets Fall for Update to handle.
		if (collider.tag == "MainCamera") {
            if (TutorialController.isTutorial)
            {
                TutorialController.isFail = true;
                hoiSinh ();
            }
            else
                Fall = true;
		} else if (collider.tag == "Boss1Explosion") {
			// An explosion costs 10 health and plays the hurt reaction.
			gameObject.GetComponent<HealthPlayer> ().health = gameObject.GetComponent<HealthPlayer> ().health - 10;
			gameObject.GetComponent<HealthPlayer> ().Hurt ();
		} else if (collider.CompareTag("Finish")) {
            if(!showWin)
            {
                this.WinDialog();
                showWin = true;
            }
		}
        else if(collider.name == "panelTut1")
        {
            if(TutorialController.isTutorial)
            {
                if(TutorialController.index_Tut == 0)
                {
                    panelsTut [0].SetActive (true);
                    AudioListener.pause = true;
                    Time.timeScale = 0f;
                    ScreenTouchX.isControll = true;
                    Invoke ("resetControl", 1.2f);
                    Destroy (collider.gameObject);
                }
            }
        }
        else if (collider.name == "panelTut2")
        {
            if(TutorialController.isTutorial)
            {
                if(TutorialController.index_Tut == 1 || TutorialController.index_Tut == 2)
                {
                    panelsTut [1].SetActive (true);
                    AudioListener.pause = true;
					Time.timeScale = 0f;
                    ScreenTouchX.isControll = true;
                    Invoke("resetControl", 1.2f);
                    Destroy (collider.gameObject);
                }
            }
        }
        else if(collider.name == "panelTut3")
        {
            if(TutorialController.isTutorial)
            {
                if(TutorialController.index_Tut == 3)
                {
                    panelsTut[2].SetActive(true);
                    AudioListener.pause = true;
					Time.timeScale = 0f;
                    ScreenTouchX.isControll = true;
                    Invoke("resetControl", 1.2f);
                    Destroy(collider.gameObject);
                }
            }
        }
        else if(collider.name == "panelTut4")
        {
            if(TutorialController.isTutorial)
            {
                if (TutorialController.index_Tut == 4)
                {
                    panelsTut[3].SetActive(true);
                    AudioListener.pause = true;
					Time.timeScale = 0f;
                    ScreenTouchX.isControll = true;
                    Invoke("resetControl", 1.2f);
                    Destroy(collider.gameObject);
                }
            }
        }
        else if (collider.name == "panelTut5")
        {
            if(TutorialController.isTutorial)
            {
                if (TutorialController.index_Tut == 5)
                {
                    panelsTut[4].SetActive(true);
                    AudioListener.pause = true;
					Time.timeScale = 0f;
                    ScreenTouchX.isControll = true;
                    Invoke("resetControl", 1.2f);
                    Destroy(collider.gameObject);
                }
            }
        }
        else if (collider.name == "panelTut6")
        {
            if(TutorialController.isTutorial)
            {
                if (TutorialController.index_Tut == 6)
                {
                    panelsTut[5].SetActive(true);
                    AudioListener.pause = true;
					Time.timeScale = 0f;
                    ScreenTouchX.isControll = true;
                    Invoke("resetControl", 1.2f);
                    Destroy(collider.gameObject);
                }
            }
        }
	}

	/// <summary>
	/// Leaving ground or a box clears the grounded state. Leaving a Fall-tagged object while
	/// running starts the falling animation.
	/// </summary>
	void OnCollisionExit2D(Collision2D collision){
		if (collision.gameObject.tag == "Ground" || collision.gameObject.tag == "Box") {
			animator.SetBool ("OnGround", false);
			onGround = false;
		} else if (collision.gameObject.tag == "Fall") {
			if (animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-run1") || animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-run2")) {

				animator.SetTrigger ("Falling");
			}
		}
	}

	/// <summary>
	/// Keeps OnGround true for as long as contact with ground or a box lasts, which offsets
	/// OnGround being cleared elsewhere.
	/// </summary>
	void OnCollisionStay2D(Collision2D collision){
		if (collision.gameObject.tag == "Ground" || collision.gameObject.tag == "Box") {
			animator.SetBool ("OnGround", true);
			onGround = true;
		}
	}

	/// <summary>
	/// Any landing on ground or a box stops the body and puts back the slide and jump buttons. The
	/// branches below then handle landing effects according to the animation that was playing.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.gameObject.tag == "Ground" || collision.gameObject.tag == "Box") {
			
			onGround = true;
			rigid.velocity = Vector3.zero;
			isFalling = false;
            leftControl.spriteName = "btnSlice";
            rightControl.spriteName = "btnJump";
            touch.wakeup = true;
            rigid.velocity = Vector2.zero;
			// Every stomp state breaks a box (childBox) that it lands on; plain ground has no box
			// to break.
			if (collision.gameObject.name.StartsWith ("childBox") && (gameObject.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("hun-superFall") ||
				gameObject.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("hun-supperFall2") ||
				gameObject.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("hun-supperFall3") ||
				gameObject.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("hun-supperFall4") ||
				gameObject.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("hun-supperFall5"))) {
                if (TutorialController.isTutorial)
                {
                    // Takes 1000 health from the box component on the landed object's first child.
                    // In the tutorial this also marks the stomp step as passed.
                    collision.gameObject.transform.GetChild(0).gameObject.GetComponent<BoxController>().health -= 1000;
                    TutorialController.isFail = false;
                }
                else
				    collision.gameObject.transform.GetChild(0).gameObject.GetComponent<BoxController> ().health -= 1000;
			} 
		}
		// Landing from a fall on Ground-tagged objects resets jumps and spawns particleKhoi 3
		// units right of and 3 below the player.
		if (animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-fallSupperJump") || animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-falling")) {
			if (collision.gameObject.tag == "Ground") {
                leftControl.spriteName = "btnSlice";
                rightControl.spriteName = "btnJump";
				onGround = true;
                touch.wakeup = true;
				unSuperFall ();
				animator.SetBool ("OnGround", true);
				maxJump = 2;
								Vector3 posHat = new Vector3 (transform.position.x+3, transform.position.y-3, 0);
				Instantiate (particleKhoi, posHat, particleKhoi.transform.rotation);
                gameObject.GetComponent<Animator>().SetBool("DoubleJump", false);
                gameObject.GetComponent<Animator>().SetBool("SingleJump", false);
			}
		}
		// Only the first stomp animation state gets the landing sound and the particleLua and
		// particleKhoi effects, placed 7 units ahead and 3 below.
		if (animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-superFall")) {
			if (collision.gameObject.tag == "Ground") {

				animator.SetBool ("OnGround", true);
				unSuperFall ();
				AudioSource.PlayClipAtPoint (Resources.Load ("Sounds/GamePlay/Player/Dap") as AudioClip, gameObject.transform.position);
                leftControl.spriteName = "btnSlice";
                rightControl.spriteName = "btnJump";
                onGround = true;
                touch.wakeup = true;
				maxJump = 2;
				Vector3 posHat = new Vector3 (transform.position.x+7, transform.position.y-3, 0);				
				Instantiate (particleLua, posHat, particleLua.transform.rotation);
				Vector3 posHat1 = new Vector3 (transform.position.x+7, transform.position.y-3, 0);				
				Instantiate (particleKhoi, posHat1, particleKhoi.transform.rotation);
                gameObject.GetComponent<Animator>().SetBool("DoubleJump", false);
                gameObject.GetComponent<Animator>().SetBool("SingleJump", false);
            }
		} 

		// An ordinary jump landing on Ground resets the jump count and clears the jump animation
		// flags.
		if (animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-jump1") || animator.GetCurrentAnimatorStateInfo (0).IsName ("hun-jump2")) {
			if (collision.gameObject.tag == "Ground") {
                leftControl.spriteName = "btnSlice";
                rightControl.spriteName = "btnJump";
                onGround = true;
                touch.wakeup = true;
				unSuperFall ();
				animator.SetBool ("OnGround", true);
				maxJump = 2;
								gameObject.GetComponent<Animator> ().SetBool ("DoubleJump", false);
				gameObject.GetComponent<Animator> ().SetBool ("SingleJump", false);
			}
		}

	}

	/// <summary>
	/// Clearing isStartRun first stops Update from calling this again each frame while energy is
	/// still above zero. The quest flag makes CompleteQuest(8, 1) run only once.
	/// </summary>
	void useJetpack()
	{
        isStartRun = false;
        gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;   
        PropsStarPlayer.jetPack++;
		StartCoroutine (jetpackEnergy());
        if (!QuestController.arrQuest [7]) {
            QuestController.arrQuest [7] = true;
            GameObject.Find ("_QuestController").GetComponent<QuestController> ().CompleteQuest (8, 1);
        }
	}

    public void SlidingTut()
    {
        
    }

	/// <summary>
	/// Because &amp;&amp; binds tighter than ||, this reads as (alive and in run1) or (in run2 and
	/// on the ground). A slide pushes the body at 30 units per second, switches to the slide speed
	/// and refills the jump count.
	/// </summary>
	public void Sliding()
	{
		if (!isDealth && gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hun-run1") || 
			gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hun-run2") && onGround)
		{
			gameObject.GetComponent<Animator>().SetBool("Sliding",true);
            // Tutorial step 3 is passed by sliding, and CheckCompleteTut then calls endSliding.
            if (TutorialController.isTutorial && TutorialController.index_Tut == 3)
            {
                panelsTut [2].SetActive (false);
                Time.timeScale = 1f;
                AudioListener.pause = false;
                Invoke("CheckCompleteTut", 1.3f);
            }
			rigid.velocity = Vector3.zero;
			rigid.velocity = new Vector3(30, 0, 0);

			speed = speedTruot;
			maxJump = 2;
            truot.SetActive(true);
		}
	}

	/// <summary>
	/// Clears the slide animation, restores the run speed and hides truot.
	/// </summary>
	public void endSliding()
	{

		gameObject.GetComponent<Animator>().SetBool("Sliding",false);
		speed = speedRun;
        truot.SetActive(false);
	}

	/// <summary>
	/// The shield lasts 10 + 2 × shirt level seconds, e.g. level 3 gives 16 seconds.
	/// </summary>
	public void activeShield()
	{
        AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Player/khien") as AudioClip, gameObject.transform.position);
        Shield.GetComponent<Animator> ().SetBool ("Active", true);
        isActiveShield = true;
		StartCoroutine (deActiveShield ());
	}

	/// <summary>
	/// Without the permanent magnet power, runs the 15-second timed magnet. With it, the magnet is
	/// simply switched on with no timeout.
	/// </summary>
	public void activeMagnet()
	{
        if (!PropsStarPlayer.isPowerMagnet)
        {
            StartCoroutine(deActiveMagnet());
        }
        else
        {
            namCham.GetComponent<Animator>().SetBool("Active", true);
            GameObject.Find("_SupportController").GetComponent<SupportController>().mangetActive = true;
        }
	}

	IEnumerator deActiveShield()
	{
        yield return new WaitForSeconds(10 + PointController1.shirt * 2);
        isActiveShield = false;
        Shield.GetComponent<Animator>().SetBool("Active", false);
	}

    /// <summary>
    /// While active, the magnet range is 150. Afterward it drops to 7 per magnet upgrade level,
    /// e.g. level 2 gives 14.
    /// </summary>
    IEnumerator deActiveMagnet()
    {
        namCham.GetComponent<Animator>().SetBool("Active", true);
        GameObject.Find("_SupportController").GetComponent<SupportController>().mangetActive = true;
        VariableSetting.rangeNamCham = 150;
        yield return new WaitForSeconds(15);
        VariableSetting.rangeNamCham = 0 + PointController1.magnet * 7;
        GameObject.Find("_SupportController").GetComponent<SupportController>().mangetActive = false;
        namCham.GetComponent<Animator>().SetBool("Active", false);
    }

	/// <summary>
	/// Double damage lasts 10 seconds unless the permanent damage power is owned, in which case it
	/// stays on.
	/// </summary>
	public void activeDoubleDamage()
	{
        AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Player/tangSucManh") as AudioClip, gameObject.transform.position);
        isDoubleDamage = true;
        if (!PropsStarPlayer.isPowerDamage)
        {
            StartCoroutine (deActiveDoubleDamage ());
        }
	}

	IEnumerator deActiveDoubleDamage()
	{
		yield return new WaitForSeconds(10);
		isDoubleDamage = false;
	}

	/// <summary>
	/// Flight lasts ten times the current energy in seconds, e.g. 1 gives 10 seconds, with the
	/// collider disabled so nothing can hit the player.
	/// </summary>
	IEnumerator jetpackEnergy()
	{
        isJetpack = true;
        Gun.SetActive (false);
        rigidbody2D.gravityScale = 0;
        isBatu = true;
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        yield return new WaitForSeconds (GameController.jetpackEnergy * 10);
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
        // Energy is zeroed here, so when isStartRun is set again, Update only restores gravity.
        // Clearing isBatu switches Update to the landing-spot search.
        isStartRun = true;
        GameController.jetpackEnergy = 0;
        isBatu = false;
	}

	/// <summary>
	/// Disables the collider for 1.5 seconds while isBatu is true.
	/// </summary>
	IEnumerator battu()
	{
        isBatu = true;
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        yield return new WaitForSeconds (1.5f);
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
        isBatu = false;
	}

	/// <summary>
	/// Same dialog choice as the fall-off branch of Update, except the countdown is skipped during
	/// the tutorial. isOne keeps it to a single showing per death.
	/// </summary>
	public void ShowDialogGameOver()
	{
        if (!isOne && !GameController.isWin ) {
            GameController.isGameOver = true;
            if (!FirstTutorialController.isFirstTut) {
                dialogSaveMe.SetActive (true);
                if(SettingSoundGame.Vibrate)
                Handheld.Vibrate();
                if(!TutorialController.isTutorial)
                    clock.SendMessage ("StartCount");
            } else {
                if (FirstTutorialController.indexFirstTut == 2 || FirstTutorialController.indexFirstTut == 13) {
                    dialogGameOver.SetActive (true);
                } else {
                    dialogSaveMe.SetActive (true);
                    if(SettingSoundGame.Vibrate)
                    Handheld.Vibrate();
                    if(!TutorialController.isTutorial)
                        clock.SendMessage ("StartCount");
                }
            }
            isOne = true;
        }

	}



	/// <summary>
	/// Stops the camera and skull timer, and sets endLevel so Update stops moving the player. The
	/// save-me dialog opens once unless the level is already won.
	/// </summary>
	public void GameOver()
	{
        if( GameObject.Find("Skull") != null)
        {
            GameObject.Find("Skull").GetComponent<TimeBarController>().isPause = true;
        }

        Camera.main.GetComponent<MyCameraMove>().isStop = true;

        isStartRun = false;
        endLevel = true;

		if (!isOne && !GameController.isWin) {
			dialogSaveMe.SetActive (true);
			isOne = true;
			GameController.isGameOver = true;
		}
	}

	/// <summary>
	/// Marks the level won, raises the level counter and the unlock counter of the map stored under
	/// "Map" (1 to 3; other values unlock nothing), then writes all counters to PlayerPrefs.
	/// </summary>
	private void WinDialog()
	{
	   if( GameObject.Find("Skull") != null)
        {
            GameObject.Find("Skull").GetComponent<TimeBarController>().isPause = true;
        }

        AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/win") as AudioClip, gameObject.transform.position);
		isStartRun = false;
        isWin = true;

        endLevel = true;
		winDialog.SetActive (true);
		GameController.isWin = true;
		SaveVariables.level++;
        switch(PlayerPrefs.GetInt("Map"))
        {
            case 1:
                SaveVariables.unlockMap1++;
                break;
            case 2:
                SaveVariables.unlockMap2++;
                break;
            case 3:
                SaveVariables.unlockMap3++;
                break;
        }

        PlayerPrefs.SetInt("unlockMap1", SaveVariables.unlockMap1);
        PlayerPrefs.SetInt("unlockMap2", SaveVariables.unlockMap2);
        PlayerPrefs.SetInt("unlockMap3", SaveVariables.unlockMap3);
        PlayerPrefs.SetInt("levelMap", SaveVariables.level);
	}

	/// <summary>
	/// Respawns after death or a fall. It resets jumps, energy, collider center, parallax, flags,
	/// health, timer, camera and scale. It then sets isFalling so Update waits for a landing before
	/// normal running resumes.
	/// </summary>
	public void hoiSinh()
	{
        maxJump = 2;
        isPlayerDealth = false;
        GameController.jetpackEnergy = 0;
		gameObject.GetComponent<BoxCollider2D>().center = new Vector2(1.22f, 1.25f);
		int layerMask = 1 << LayerMask.NameToLayer("Ground");
		// Uses 20 probes 4 units apart from posHoiSinh, two fewer than the fall-off branch of
		// Update. If none hits, the player keeps its current position.
		for(int i = 0; i < 20; i++)
		{
			Vector3 posStart = new Vector3 (posHoiSinh.position.x + i * 4, posHoiSinh.position.y, posHoiSinh.position.z);
			RaycastHit2D hit = Physics2D.Raycast (posStart, -Vector2.up, 100f, layerMask);
			//The first parameter is the position to shootthe ray from
			//the second parameter is the direction to shoot the ray
			//the third parameter is the distance the ray will check to see if it hits anything
			//and the last parameter is a test against the layers we want to check

			//“If the Raycast hits something, that object will be stored in the “hit” variable. 
			//In order to access what the Raycast hits, we will use the .collider accessor of the hit ray. 
			//Likewise to get the point of collision of the Raycast we will use the .point accessor of the hit ray”

			Debug.DrawLine(posStart, hit.point, Color.red);//An accessor for the point in space of the hit.

			if (hit.collider != null && hit.collider.name != "childBox") {
				gameObject.transform.position = posStart;
				break;
			}
		}

		foreach(GameObject map in maps) {

			map.GetComponent<ParallaxController>().setDefaunt();
		}

		animator.SetBool ("Dealth", false);
		isDealth = false;
		isCameraback = false;
		Fall = false;
		isOne = false;
		gameObject.GetComponent<HealthPlayer> ().health = gameObject.GetComponent<HealthPlayer> ().healthMax;
        if( GameObject.Find("Skull") != null)
        {
            GameObject.Find("Skull").GetComponent<TimeBarController>().isPause = false;
        }

        Camera.main.GetComponent<MyCameraMove>().isStop = false;

        gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 1);
		Gun.SetActive (true);
		isStartRun = true;
		dialogSaveMe.SetActive (false);
		isFalling = true;
    }

	/// <summary>
	/// "SungN" activates arrSung[N-1] and deactivates the rest. LazeBean is enabled only for Sung8
	/// and disabled for the other named weapons. Any other value activates arrSung[0] and leaves
	/// LazeBean as it was.
	/// </summary>
	public void switchArmo()
	{
		switch(PointController1.isSung)
		{
		case "Sung1":
			for (int i = 0; i < arrSung.Length; i++) {
				if (i == 0) {
					arrSung [i].SetActive (true);
                    armoCurrent = arrSung[i];
                    LazeBean.SetActive(false);
				} else {
					arrSung [i].SetActive (false);
				}
			}

                break;
            case "Sung2":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 1) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (false);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            case "Sung3":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 2) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (false);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            case "Sung4":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 3) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (false);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            case "Sung5":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 4) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (false);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            case "Sung6":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 5) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (false);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            case "Sung7":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 6) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (false);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            case "Sung8":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 7) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (true);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            case "Sung9":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 8) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (false);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            case "Sung10":
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 9) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                        LazeBean.SetActive (false);
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
            default:
                for (int i = 0; i < arrSung.Length; i++) {
                    if (i == 0) {
                        arrSung [i].SetActive (true);
                        armoCurrent = arrSung [i];
                    } else {
                        arrSung [i].SetActive (false);
                    }
                }

                break;
		}
        
	}
    /// <summary>
    /// Records the index of the active weapon; if several are active the last one wins, and if none
    /// is active the previous value is kept. It then swaps weapons temporarily.
    /// </summary>
    public void switchArmoSupport(int type)
    {
        for (int i = 0; i < arrSung.Length; i++) {
            if (arrSung [i].activeSelf) {
                currentWeapons = i;
            }
        }

        StartCoroutine (switchWeapons (type, currentWeapons));
    }
    /// <summary>
    /// type is 1-based, so type 3 shows arrSung[2]; a type outside the array hides every weapon.
    /// After 5 seconds the recorded weapon is restored. armoCurrent is not changed.
    /// </summary>
    IEnumerator switchWeapons(int type, int current)
    { 
        for (int i = 0; i < arrSung.Length; i++) {
            if (i == type - 1) {
                arrSung [i].SetActive (true);
            } else {
                arrSung [i].SetActive (false);
            }
        }

        yield return new WaitForSeconds (5);
        for (int i = 0; i < arrSung.Length; i++) {
            if (i == current) {
                arrSung [i].SetActive (true);
            } else {
                arrSung [i].SetActive (false);
            }
        }
    }
	/// <summary>
	/// Activates the second copter for VariableSetting.timeCopter2 seconds.
	/// </summary>
	public void activeCopter2()
	{
		StartCoroutine (IEactiveCopter2 ());
	}
	IEnumerator IEactiveCopter2()
	{ 
		copter2.GetComponent<CopterController> ().isActive = true;
		yield return new WaitForSeconds (VariableSetting.timeCopter2);
		copter2.GetComponent<CopterController> ().isActive = false;
	}
    /// <summary>
    /// Moves the slide button back to the position captured in Start.
    /// </summary>
    public void resetBtnSlice()
    {
        leftControl.gameObject.transform.position = posLeft;
    }
    /// <summary>
    /// Moves the jump button back to the position captured in Start.
    /// </summary>
    public void resetBtnJump()
    {
        rightControl.gameObject.transform.position = posRight;
    }

}

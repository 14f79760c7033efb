/*
 * Makes a pickup coin that the player collects by touch or, while a magnet is on, by pulling it
 * in. Each frame, Update reads the mangetActive flag on the SupportController found on
 * "_SupportController". If it is set, or the coin was already caught, and the saved level is not
 * 2, the coin slides toward the player once inside VariableSetting.rangeNamCham and is collected
 * within 5 units. A trigger hit from a "Player" or "CoinCollision" collider collects it the same
 * way. Collecting adds 1, or 2 under PropsStarPlayer.isPowerCoin, to three static counters, spawns
 * the effect and destroys the coin.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
    private GameObject Player;

    /// <summary>
    /// Set once the coin comes into pull range and never cleared, so the pull goes on even if the
    /// magnet flag turns off later.
    /// </summary>
    private bool _active;

    public GameObject effect;

    private int level;

    public int speed = 4;

    private void Start()
    {
        this._active = false;
        this.Player = GameObject.FindGameObjectWithTag("Player");
        // Read once, so a level change during the coin's life is not seen; PlayerPrefs.GetInt
        // gives 0 when the key is absent.
        this.level = PlayerPrefs.GetInt("Level");
    }

    private void Update()
    {
        // On level 2 a coin left more than 15 units behind the player ends the game; e.g. player x
        // 40 and coin x 24 gives 24 < 25, so GameOver is called, and again on every frame the
        // condition holds.
        if (Player != null && transform.position.x < Player.transform.position.x - 15f && this.level == 2)
        {
            Player.GetComponent<CharacterControllerX>().GameOver();
        }
        if (GameObject.Find("_SupportController").GetComponent<SupportController>().mangetActive || this._active)
        {
            if (this.level != 2)
            {
                if (Player != null)
                {
                    float distance = Vector3.Distance(transform.position, Player.transform.position);
                    // The distance is measured before the move below, so the 5-unit collection
                    // check uses the gap from the start of this frame.
                    if (distance < VariableSetting.rangeNamCham)
                    {
                        this._active = true;
                        // The lerp factor is speed * 2 * deltaTime; with speed 4 at 60 fps that is
                        // 8/60, so the coin covers about 13% of the remaining gap each frame.
                        transform.position = Vector3.Lerp(transform.position, Player.transform.position, this.speed * 2 * Time.deltaTime);
                        if (distance < 5f)
                        {
                            if (PropsStarPlayer.isPowerCoin)
                            {
                                SaveVariables.coin += 2;
                                PropsStarPlayer.coin += 2;
                                PropsStarPlayer.coinMission46 += 2;
                                Instantiate(this.effect, gameObject.transform.position, this.effect.transform.rotation);
                                Destroy(gameObject);
                            }
                            else
                            {
                                SaveVariables.coin++;
                                PropsStarPlayer.coin++;
                                PropsStarPlayer.coinMission46++;
                                Instantiate(this.effect, gameObject.transform.position, this.effect.transform.rotation);
                                Destroy(gameObject);
                            }
                        }
                    }
                }
                else
                {
                    // Looked up again whenever the player is missing, so a player spawned after
                    // Start is still found.
                    this.Player = GameObject.FindGameObjectWithTag("Player");
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        // Touch collection has no level or magnet check and adds the same amounts as the magnet
        // path.
        if (collider.tag == "Player" || collider.tag == "CoinCollision")
        {
            if (PropsStarPlayer.isPowerCoin)
            {
                SaveVariables.coin += 2;
                PropsStarPlayer.coin += 2;
                PropsStarPlayer.coinMission46 += 2;
                Instantiate(this.effect, gameObject.transform.position, this.effect.transform.rotation);
                Destroy(gameObject);
            }
            else
            {
                SaveVariables.coin++;
                PropsStarPlayer.coin++;
                PropsStarPlayer.coinMission46++;
                Instantiate(this.effect, gameObject.transform.position, this.effect.transform.rotation);
                Destroy(gameObject);
            }
        }
    }

    }

/*
 * Makes a fuel pickup that uses the same magnet pull and touch collection as Coin. Unlike Coin, it
 * has no level rule and changes no counter: collecting only spawns the effect and destroys the
 * object.
 */
using UnityEngine;

public class Fuel : MonoBehaviour
{
    private GameObject Player;

    /// <summary>
    /// Latches true once the pickup is in range, so the pull continues after the magnet flag drops.
    /// </summary>
    private bool _active;

    public GameObject effect;

    public int speed = 4;

    private void Start()
    {
        this._active = false;
        this.Player = GameObject.FindGameObjectWithTag("Player");
    }

    private void Update()
    {
        if (GameObject.Find("_SupportController").GetComponent<SupportController>().mangetActive || this._active)
        {
            // Player is not null-checked or looked up again here, so an object tagged "Player"
            // must exist when Start runs.
            float distance = Vector3.Distance(transform.position, Player.transform.position);
            if (distance < VariableSetting.rangeNamCham)
            {
                this._active = true;
                transform.position = Vector3.Lerp(transform.position, Player.transform.position, this.speed * 2 * Time.deltaTime);
                // Collection uses the distance measured before this frame's lerp step.
                if (distance < 5f)
                {
                    Instantiate(this.effect, gameObject.transform.position, this.effect.transform.rotation);
                    Destroy(gameObject);
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        // Either tag collects the pickup, so a "CoinCollision" collider gathers fuel as well as
        // coins.
        if (collider.tag == "Player" || collider.tag == "CoinCollision")
        {
            Instantiate(this.effect, gameObject.transform.position, this.effect.transform.rotation);
            Destroy(gameObject);
        }
    }

    }

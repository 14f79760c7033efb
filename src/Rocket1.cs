/*
 * Makes a hostile projectile that removes itself after 3 seconds or when it hits "Ground" or
 * "Shield". A hit on "Player" while CharacterControllerX.isActiveShield is false takes damage from
 * the player's HealthPlayer and calls Hurt.
 */
using UnityEngine;

public class Rocket1 : MonoBehaviour
{
    public int _damage;

    private void Start()
    {
        // The timed destroy makes sure rockets that hit nothing do not pile up.
        Destroy(gameObject, 3f);
    }

    private void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Ground")
        {
            Destroy(gameObject);
        }
        if (collider.tag == "Player" && !CharacterControllerX.isActiveShield)
        {
            // The damage is _damage less the shirt reduction; e.g. 10 - 3 = 7. A shirtDamage above
            // _damage gives a negative amount, which raises health.
            GameObject.FindGameObjectWithTag("Player").GetComponent<HealthPlayer>().health -= this._damage - VariableSetting.shirtDamage;
            GameObject.FindGameObjectWithTag("Player").GetComponent<HealthPlayer>().Hurt();
            Destroy(gameObject);
        }
        if (collider.tag == "Shield")
        {
            Destroy(gameObject);
        }
    }

    }

/*
 * Flies a projectile along its own x axis. When it touches the player while no shield is active,
 * it subtracts _damage and destroys itself.
 */
using UnityEngine;

public class RocketEnemyRange : MonoBehaviour
{
    public float moveSpeed;
    public int _damage;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Movement is moveSpeed units per second whatever the frame rate, and a negative value
        // flies toward local -x.
        float moveX = Time.deltaTime * moveSpeed;
        transform.Translate(moveX, 0, 0);
	}
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Player")
        {
            if (!CharacterControllerX.isActiveShield)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent<HealthPlayer>().health -= _damage;
                Destroy(gameObject);
            }
        }

    }
}

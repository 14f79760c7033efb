/*
 * Drives a two-attack boss that tracks the player on every frame and fires aimed projectiles.
 * Start caches the Animator and the Player-tagged object, then schedules two repeating triggers:
 * Attack every 15 seconds and AttackTay every 20 seconds. Update reads the current animator state
 * to decide whether the boss floats above or below the player. FireBullet and FireBulletTay play a
 * sound, turn each projectile toward a point 10 units right of the player, and push it with a
 * force.
 */
using UnityEngine;

public class Boss2Controller : MonoBehaviour
{
		public GameObject _player;
		public int distance;
		Animator animator;
		public Transform _dauSung;
		public GameObject bullet;
		public GameObject bulletTay;
		public GameObject bulletTay2;
		public Transform posFireTay1;
		public Transform posFireTay2;
		public int speedBullet;
		public int speedBulletTay;
		/// <summary>
		/// Delay in seconds before the first Attack trigger; after that it repeats every 15
		/// seconds.
		/// </summary>
		public int timeActtack = 10;
		/// <summary>
		/// Delay in seconds before the first AttackTay trigger; after that it repeats every 20
		/// seconds.
		/// </summary>
		public int timeRangeAttack = 5;
		/// <summary>
		/// Vertical offset of the hover target: +high while attacking and -high otherwise.
		/// </summary>
		public float high = 4.5f;
		// Use this for initialization
		void Start ()
		{
				animator = gameObject.GetComponent<Animator> ();
				_player = GameObject.FindGameObjectWithTag ("Player");
				InvokeRepeating ("Attack", timeActtack, 15);	
				InvokeRepeating ("AttackTay", timeRangeAttack, 20);
		}

		void OnBecameVisible(){
				AudioSource.PlayClipAtPoint (Resources.Load ("Sounds/GamePlay/Monters/bossGam") as AudioClip, gameObject.transform.position);
				AudioSource.PlayClipAtPoint (Resources.Load ("Sounds/GamePlay/Monters/bossXuatHien") as AudioClip, gameObject.transform.position);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (animator.GetCurrentAnimatorStateInfo (0).IsName ("boss2-tan cong")) {
						// The target is a point `distance` units from (player.x, 0) toward
						// (boss.x, high), with the player's z kept. For example, with boss x=5,
						// player x=0, high=4.5 and distance=10, the direction (5,4.5) normalizes
						// to about (0.74,0.67), so the target is about (7.4,6.7).
						Vector3 vt = (new Vector3 (transform.position.x, high, 0) - new Vector3 (_player.transform.position.x, 0, 0)).normalized * distance + new Vector3 (_player.transform.position.x, 0, _player.transform.position.z);
						// Using Time.deltaTime as the Lerp fraction closes about 1/60 of the
						// remaining gap per frame at 60 fps. The boss eases toward the target and
						// does not jump to it.
						transform.position = Vector3.Lerp (transform.position, vt, Time.deltaTime);
				} else {
						Vector3 vt = (new Vector3 (transform.position.x, -high, 0) - new Vector3 (_player.transform.position.x, 0, 0)).normalized * distance + new Vector3 (_player.transform.position.x, 0, _player.transform.position.z);
						transform.position = Vector3.Lerp (transform.position, vt, Time.deltaTime);
				}
		}
		void Attack ()
		{
				animator.SetTrigger ("Attack");
		}
		void AttackTay(){
				animator.SetTrigger ("AttackTay");
		}
		public void FireBullet ()
		{
		
				AudioSource.PlayClipAtPoint (Resources.Load("Sounds/GamePlay/Monters/PhunLua") as AudioClip, gameObject.transform.position);
				Vector3 pos = new Vector3 (_player.transform.position.x + 10, _player.transform.position.y, _player.transform.position.z) - _dauSung.position;
				// Subtracting 90 degrees makes the projectile's local +y point at the aim point.
				// With the aim 10 units straight right, atan2 gives 0 and rotZ is -90, which turns
				// +y to face right.
				float rotZ = Mathf.Atan2 (pos.y, pos.x) * Mathf.Rad2Deg - 90;
				GameObject bulletIns = (GameObject)Instantiate (bullet, _dauSung.position, Quaternion.AngleAxis (rotZ, Vector3.forward));
				// Rotating about z leaves the z of 1 unchanged, and a 2D rigidbody only uses x and
				// y.
				Vector3 heading = Quaternion.AngleAxis (rotZ, Vector3.forward) * new Vector3 (0, 1, 1);
				bulletIns.rigidbody2D.AddForce (heading * speedBullet);
		}
		public void FireBulletTay ()
		{	
				AudioSource.PlayClipAtPoint (Resources.Load("Sounds/GamePlay/Monters/boss2Ban") as AudioClip, gameObject.transform.position);
				// Each hand is aimed separately from its own fire point, so the two shots can
				// leave at different angles.
				Vector3 pos = new Vector3 (_player.transform.position.x + 10, _player.transform.position.y, _player.transform.position.z) - posFireTay1.position;
				Vector3 pos2 = new Vector3 (_player.transform.position.x + 10, _player.transform.position.y, _player.transform.position.z) - posFireTay2.position;
				float rotZ = Mathf.Atan2 (pos.y, pos.x) * Mathf.Rad2Deg - 90;
				float rotZ2 = Mathf.Atan2 (pos2.y, pos2.x) * Mathf.Rad2Deg - 90;
				GameObject bulletIns = (GameObject)Instantiate (bulletTay, posFireTay1.position, Quaternion.AngleAxis (rotZ, Vector3.forward));
				GameObject bulletIns2 = (GameObject)Instantiate (bulletTay2, posFireTay2.position, Quaternion.AngleAxis (rotZ2, Vector3.forward));
				Vector3 heading = Quaternion.AngleAxis (rotZ, Vector3.forward) * new Vector3 (0, 1, 1);
				Vector3 heading2 = Quaternion.AngleAxis (rotZ2, Vector3.forward) * new Vector3 (0, 1, 1);
				// Both hand shots use half of speedBulletTay as their force.
				bulletIns.rigidbody2D.AddForce (heading * speedBulletTay*0.5f);
				bulletIns2.rigidbody2D.AddForce (heading2 * speedBulletTay*0.5f);
		}
}

/*
 * Runs a boss that plays its animation faster as the player gets closer and attacks on a timer.
 * Start caches the Animator and the Player-tagged object, and schedules the Attack trigger every
 * 10 seconds after a delay of timeActtack. StopMove, Addforce and AddforceNhay change the boss's
 * 2D rigidbody. Addforce and AddforceNhay each add a single impulse-like force per call.
 * FireBullet aims and launches one projectile in the same way as the other boss.
 */
using UnityEngine;

public class Boss3Controller : MonoBehaviour
{
        public GameObject _player;
        public int distance;
        Animator animator;
        public Transform _dauSung;
        public GameObject bullet;
        public int speedBullet;
        public Vector2 forceRun = new Vector2(4800, 2000);
        public Vector2 forceJump = new Vector2(1700, 700);
        public int timeActtack = 5;
        /// <summary>
        /// Holds the last distance to the player that getDistance measured.
        /// </summary>
        float _distance;
        // Use this for initialization
        void Start()
        {
            animator = gameObject.GetComponent<Animator>();
            InvokeRepeating("Attack", timeActtack, 10);
            _player = GameObject.FindGameObjectWithTag("Player");
            // Resets the playback rate to normal before Update starts scaling it.
            gameObject.GetComponent<Animator>().speed = 1;
        }
        void OnBecameVisible()
        {
            AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/bossGam") as AudioClip, gameObject.transform.position);
        }
        // Update is called once per frame
        void Update()
        {
            // Playback speed is inversely proportional to the distance to the player. At 20 units
            // the animator runs at 2x, and at 80 units it runs at 0.5x.
            gameObject.GetComponent<Animator>().speed = 40 / getDistance();
        }
        float getDistance()
        {
            _distance = Vector3.Distance(_player.transform.position, gameObject.transform.position);
            return _distance;
        }
        public void StopMove()
        {
            // Clears any motion left over from Addforce or AddforceNhay.
            rigidbody2D.velocity = Vector3.zero;
        }
        public void Addforce()
        {

            rigidbody2D.AddForce(forceRun);//hằng số lực biến đổi
        }
        public void AddforceNhay()
        {
            rigidbody2D.AddForce(forceJump);//hằng số lực biến đổi

        }
        void Attack()
        {
            animator.SetTrigger("Attack");
        }
        public void FireBullet()
        {
            AudioSource.PlayClipAtPoint(Resources.Load("Sounds/GamePlay/Monters/boss3Ban") as AudioClip, gameObject.transform.position);
            Vector3 pos = new Vector3(_player.transform.position.x + 10, _player.transform.position.y, _player.transform.position.z) - _dauSung.position;
            // Subtracting 90 degrees makes the projectile's local +y face the point 10 units right
            // of the player.
            float rotZ = Mathf.Atan2(pos.y, pos.x) * Mathf.Rad2Deg - 90;
            GameObject bulletIns = (GameObject)Instantiate(bullet, _dauSung.position, Quaternion.AngleAxis(rotZ, Vector3.forward));
            Vector3 heading = Quaternion.AngleAxis(rotZ, Vector3.forward) * new Vector3(0, 1, 1);
            bulletIns.rigidbody2D.AddForce(heading * speedBullet);
        }
}

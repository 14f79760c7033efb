/*
 * Once health reaches zero or below, removes 300 health from each Enemy-tagged object closer than
 * range, then destroys the tank that frame.
 */
using UnityEngine;

public class FuelTankController : MonoBehaviour {
	public float health;
	public float range;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(health<=0){
			GameObject[] enemies= GameObject.FindGameObjectsWithTag("Enemy");
			foreach(GameObject go in enemies){
				if(Vector3.Distance(go.transform.position,gameObject.transform.position)<range){
					// Every Enemy-tagged object in range must carry EnemiesHealth.
					go.GetComponent<EnemiesHealth>().health=go.GetComponent<EnemiesHealth>().health-300;
				}
			}
			Destroy(gameObject);
		}
	}
}

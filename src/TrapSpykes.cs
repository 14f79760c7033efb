using UnityEngine;

public class TrapSpykes : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () 
	{
		
 	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnTriggerEnter2D(Collider2D collider)
	{
		// Shielded players take no damage from spikes.
		if(collider.tag == "Player"&&!CharacterControllerX.isActiveShield)
		{
			// Damage scales with the saved map number, for example map 3 adds 60 to the base
			// value.
			collider.GetComponent<HealthPlayer>().health-=VariableSetting.damageTrap+20*PlayerPrefs.GetInt("Map");
			collider.GetComponent<HealthPlayer>().Hurt();
		}
	}
}

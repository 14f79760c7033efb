/*
 * Damages an unshielded player entering its 2D trigger and, on becoming visible, plays a looping
 * Resources clip for two seconds.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(SpriteRenderer))]
public class TrapElectric : MonoBehaviour {
	
	public int _damage;
	
	AudioSource source;
	
	SpriteRenderer renderer;
	
	void Awake()
	{
		
	}
	
	// Use this for initialization
	void Start () 
	{
		if(this.gameObject.GetComponent<AudioSource>()==null)
		{
			source = this.gameObject.AddComponent("AudioSource") as AudioSource;
		}
		else
		{
			source = this.gameObject.GetComponent<AudioSource>();
		}
		
		if(this.gameObject.GetComponent<SpriteRenderer>()==null)
		{
			renderer = this.gameObject.AddComponent("SpriteRenderer") as SpriteRenderer;
		}
		
		source.loop=true;
		source.clip = Resources.Load("Sounds/GamePlay/cotDien") as AudioClip;
 	}
	
	void OnBecameVisible () 
	{
		audio.Play();
		// The clip loops, so this delayed StopSound is what ends playback.
		Invoke("StopSound",2);
	}
	
	void StopSound()
	{
		audio.Stop();
	}
	
	void OnTriggerEnter2D(Collider2D collider)
	{
		if(collider.tag == "Player"&&!CharacterControllerX.isActiveShield)
		{
			// Damage grows with the saved Map preference: Map 2 costs damageDien plus 60.
			collider.GetComponent<HealthPlayer>().health-=VariableSetting.damageDien+30*PlayerPrefs.GetInt("Map");
			// Hurt goes to the first Player-tagged object found, not necessarily this collider.
			GameObject.FindGameObjectWithTag("Player").GetComponent<HealthPlayer>().Hurt();
		}
	}
	
}

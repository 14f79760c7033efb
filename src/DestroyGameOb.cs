using UnityEngine;

public class DestroyGameOb : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		// Removes this object twelve seconds after it starts.
		Destroy(gameObject,12);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
}

/*
 * At scene start, disables the BoxCollider on every active GameObject; other collider types stay
 * enabled.
 */
using UnityEngine;

public class BlockDemoCollider : MonoBehaviour {
	
	void Start () {
		
		GameObject[] AllObjects = Object.FindObjectsOfType<GameObject> ();

		foreach(GameObject go in AllObjects)
		{
			if(go.GetComponent<BoxCollider>() != null)
			{
				// GetComponent returns only the first BoxCollider, so extra ones on an object stay
				// on.
				go.GetComponent<BoxCollider>().enabled = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	    	
	}
}

using UnityEngine;

public class CoinTut : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The object is removed after twelve seconds whether or not its coins were collected.
		Destroy(gameObject,12);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Tutorial fails while any child coin remains.
		if(transform.childCount == 0){
			TutorialController.isFail = false;
		}else{
			TutorialController.isFail = true;
		}
		
	}
}

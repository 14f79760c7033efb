using UnityEngine;

public class SortLayerParticleRender : MonoBehaviour {

	public string layerName;
	public int _layerIndex;
	// Use this for initialization
	void Start () {
		// Uses the legacy ParticleRenderer; the object must have one or GetComponent returns null
		// here.
		gameObject.GetComponent<ParticleRenderer>().sortingLayerName = layerName;
		gameObject.GetComponent<ParticleRenderer>().sortingOrder = _layerIndex;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

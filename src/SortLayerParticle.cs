using UnityEngine;

public class SortLayerParticle : MonoBehaviour {

	public string layerName;
	public int _layerIndex;
	// Use this for initialization
	void Start () {
		// Applied once at start; later changes to these fields are not picked up.
		particleSystem.renderer.sortingLayerName = layerName;
		particleSystem.renderer.sortingOrder = _layerIndex;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

using UnityEngine;

/// <summary>
/// Reapplies the sorting layer and order every frame, so edits in the inspector take effect while
/// running.
/// </summary>
public class SortLayerMesh : MonoBehaviour {
	
	public string layerName;
	public int layerSort;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		MeshRenderer meshRenderer =  this.gameObject.GetComponent<MeshRenderer>();
		meshRenderer.sortingLayerName = layerName;
		meshRenderer.sortingOrder = layerSort;
	}
}

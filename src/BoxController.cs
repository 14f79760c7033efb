using UnityEngine;

/// <summary>
/// Sits on the first child of a breakable box; the box breaks when health falls to 0 or less.
/// </summary>
public class BoxController : MonoBehaviour {
	public float health = 100;

	void Update () {
		if (health <= 0) {
			Destroy (transform.parent.gameObject);
		}
	}
}

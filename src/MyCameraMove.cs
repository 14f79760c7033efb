using UnityEngine;

/// <summary>
/// Follows the hero on x, closing the gap over about dampTime seconds, and stands still while
/// isStop is set. MapController is the level's music object.
/// </summary>
public class MyCameraMove : MonoBehaviour {
	public GameObject MapController;
	public bool isStop;
	public float dampTime = 0.5f;
	Transform target;

	void Start () {
		target = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void Update () {
		if (isStop || target == null)
			return;
		float share = dampTime > Time.deltaTime ? Time.deltaTime / dampTime : 1f;
		float x = transform.position.x + (target.position.x - transform.position.x) * share;
		transform.position = new Vector3 (x, transform.position.y, transform.position.z);
	}
}

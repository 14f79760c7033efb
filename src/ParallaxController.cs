using UnityEngine;

/// <summary>
/// A background layer that scrolls back at speed units per second during the run. setStop halts
/// it and setDefaunt starts it again.
/// </summary>
public class ParallaxController : MonoBehaviour {
	public float speed = 2;
	bool isStop;

	void Update () {
		if (!isStop)
			transform.Translate (-speed * Time.deltaTime, 0, 0);
	}

	public void setStop () {
		isStop = true;
	}

	public void setDefaunt () {
		isStop = false;
	}
}

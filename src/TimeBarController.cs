using UnityEngine;

/// <summary>
/// The level's time bar: its EnergyBar runs down from 100 by speed each second while isPause is
/// not set, and stops at 0.
/// </summary>
public class TimeBarController : MonoBehaviour {
	public bool isPause;
	public float speed = 1;
	float value = 100;

	void Update () {
		if (isPause || value <= 0)
			return;
		value -= speed * Time.deltaTime;
		GetComponent<EnergyBar> ().valueCurrent = (int)value;
	}
}

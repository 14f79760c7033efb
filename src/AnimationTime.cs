/*
 * Two time bases, GAME_TIME and REAL_TIME, implicitly valued 0 and 1.
 */
using UnityEngine;

public enum AnimationTime {
	GAME_TIME, REAL_TIME
}

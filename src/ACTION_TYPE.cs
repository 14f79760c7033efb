/*
 * Two action kinds, ANIM_SEQUENCE and BREAK, stored as int values 0 and 1.
 */
using UnityEngine;

public enum ACTION_TYPE :int {
	ANIM_SEQUENCE,
	BREAK
}

/*
 * Activity result codes with fixed values: OK is -1, canceled 0, first user 1.
 */
using UnityEngine;

public enum AdroidActivityResultCodes :int {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
}

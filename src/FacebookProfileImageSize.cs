/*
 * Four lowercase image sizes, large, normal, small and square, numbered 0 to 3.
 */
using UnityEngine;

public enum FacebookProfileImageSize {
	large,
	normal,
	small,
	square
}

/*
 * Linear comes first as 0, then ten curve families follow, each with Out, In, InOut and OutIn in
 * that order, so every family takes four consecutive implicit values and BackEaseOutIn ends at 40.
 */
using UnityEngine;

public enum EasingEquation  {
	Linear,

	QuadEaseOut,
	QuadEaseIn,
	QuadEaseInOut,
	QuadEaseOutIn,

	ExpoEaseOut,
	ExpoEaseIn,
	ExpoEaseInOut,
	ExpoEaseOutIn,

	CubicEaseOut,
	CubicEaseIn,
	CubicEaseInOut,
	CubicEaseOutIn,

	QuartEaseOut,
	QuartEaseIn,
	QuartEaseInOut,
	QuartEaseOutIn,

	QuintEaseOut,
	QuintEaseIn,
	QuintEaseInOut,
	QuintEaseOutIn,

	CircEaseOut,
	CircEaseIn,
	CircEaseInOut,
	CircEaseOutIn,

	SineEaseOut,
	SineEaseIn,
	SineEaseInOut,
	SineEaseOutIn,

	ElasticEaseOut,
	ElasticEaseIn,
	ElasticEaseInOut,
	ElasticEaseOutIn,

	BounceEaseOut,
	BounceEaseIn,
	BounceEaseInOut,
	BounceEaseOutIn,

	BackEaseOut,
	BackEaseIn,
	BackEaseInOut,
	BackEaseOutIn
}

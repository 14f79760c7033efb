using UnityEngine;

/// <summary>
/// If you add a fill mode in here, you might want to modify some code in the combine terrain modes!
/// There's a good chance that the other fill modes will try to use your fill mode for filling!
/// Look for places where the code assumes the fill mode is a skirt, it shouldn't do that now.
/// </summary>
public enum Ferr2DT_FillMode {
	/// <summary>
	/// Draws a closed poly on the points.
	/// </summary>
	Closed,
	/// <summary>
	/// Draws the edges and also draws extended a controllable distance to form a skirt.
	/// </summary>
	Skirt,
	/// <summary>
	/// Creates no polygons at all for the given side.
	/// </summary>
	None,
	/// <summary>
	/// Draws an inverted closed poly on the points.
	/// </summary>
	InvertedClosed,
	/// <summary>
	/// Only fills - No edges.
	/// </summary>
	FillOnlyClosed,
	/// <summary>
	/// Only fills - No edges.
	/// </summary>
	FillOnlySkirt
}

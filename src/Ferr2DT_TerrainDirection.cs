using UnityEngine;

/// <summary>
/// Describes a direction on the bounding rectangle of the surface.
/// </summary>
public enum Ferr2DT_TerrainDirection {
	Top,
	Left,
	Right,
	Bottom,
	/// <summary>
	/// Top to Bottom are 0–3. None is 100, which keeps it outside the side range.
	/// </summary>
	None = 100
}

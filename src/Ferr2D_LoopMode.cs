/// <summary>
/// Describes what a path does when it gets to the end.
/// </summary>
public enum Ferr2D_LoopMode {
	/// <summary>
	/// Stops the path, probably a bad thing.
	/// </summary>
	Stop,
	/// <summary>
	/// Loops the path back to the start.
	/// </summary>
	Loop,
	/// <summary>
	/// Stop is 0 and the default. Next is 2.
	/// </summary>
	Next
}

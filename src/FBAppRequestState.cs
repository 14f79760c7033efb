/// <summary>
/// Two request states, Pending and Deleted, implicitly numbered 0 and 1.
/// </summary>
public enum FBAppRequestState
{
	Pending,
	Deleted
}

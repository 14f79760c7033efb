/// <summary>
/// Four request action kinds, with Undefined as the last value, 3.
/// </summary>
public enum FBAppRequestActionType
{
	Send,
	AskFor,
	Turn,
	Undefined
}

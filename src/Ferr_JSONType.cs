/// <summary>
/// Five value kinds, String, Number, Object, Array and Bool, numbered 0 to 4.
/// </summary>
public enum Ferr_JSONType
{
	String,
	Number,
	Object,
	Array,
	Bool
}

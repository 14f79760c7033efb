/// <summary>
/// Interface for things that can store and process paths.
/// </summary>
public interface Ferr2D_IPath
{
	void RecreatePath();
}

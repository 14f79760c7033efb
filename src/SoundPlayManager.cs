using UnityEngine;

/// <summary>
/// A component with empty Start and Update methods, so attaching it has no effect.
/// </summary>
public class SoundPlayManager : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {

	}

    // Update is called once per frame
    void Update ()
    {

	}
}

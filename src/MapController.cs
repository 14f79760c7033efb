using UnityEngine;

/// <summary>
/// Holds the level's music on its AudioSource: the map's music from the start, the boss music once
/// a boss comes.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class MapController : MonoBehaviour {
	public AudioClip musicMap;
	public AudioClip musicBoss;

	void Start () {
		audio.clip = musicMap;
		audio.Play ();
	}

	public void RestartMusicBoss () {
		audio.Stop ();
		audio.clip = musicBoss;
		audio.Play ();
	}

	public void stopMap () {
		audio.Stop ();
	}
}

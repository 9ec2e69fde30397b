// Stand-in for the MasterAudio sound library: a played sound takes a variation object of its
// sound group, which holds an AudioSource; groups can be paused and stopped, and playlist
// controllers keep the playlist they play; nothing is heard.
using System.Collections.Generic;
using UnityEngine;

public class MasterAudio : MonoBehaviour
{
	static MasterAudio instance;
	HashSet<string> paused = new HashSet<string> ();

	static MasterAudio Instance ()
	{
		if (instance == null) {
			GameObject go = new GameObject ("MasterAudio");
			DontDestroyOnLoad (go);
			instance = go.AddComponent<MasterAudio> ();
		}
		return instance;
	}

	static AudioSource Group (string sType, bool create)
	{
		Transform group = Instance ().transform.Find (sType);
		if (group == null) {
			if (!create)
				return null;
			group = new GameObject (sType).transform;
			group.SetParent (instance.transform);
			group.gameObject.AddComponent<SoundGroupVariation> ();
			group.gameObject.AddComponent<AudioSource> ().clip = Resources.Load<AudioClip> (sType);
		}
		return group.GetComponent<AudioSource> ();
	}

	public static PlaySoundResult PlaySound (string sType, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f, string variationName = null, bool isChaining = false, bool isSingleSubscribedPlay = false)
	{
		if (string.IsNullOrEmpty (sType))
			return null;
		AudioSource source = Group (sType, true);
		source.volume = volumePercentage;
		source.Play ();
		instance.paused.Remove (sType);
		PlaySoundResult res = new PlaySoundResult ();
		res.SoundPlayed = true;
		res.ActingVariation = source.GetComponent<SoundGroupVariation> ();
		return res;
	}

	public static void StopAllOfSound (string sType)
	{
		AudioSource source = Group (sType, false);
		if (source != null)
			source.Stop ();
		instance.paused.Remove (sType);
	}

	/// <summary>
	/// A playing group stops until UnpauseSoundGroup plays it on.
	/// </summary>
	public static void PauseSoundGroup (string sType)
	{
		AudioSource source = Group (sType, false);
		if (source != null && source.isPlaying) {
			source.Stop ();
			instance.paused.Add (sType);
		}
	}

	public static void UnpauseSoundGroup (string sType)
	{
		if (Instance ().paused.Remove (sType))
			Group (sType, false).Play ();
	}

	/// <summary>
	/// The scene's one playlist controller.
	/// </summary>
	public static PlaylistController OnlyPlaylistController {
		get {
			PlaylistController[] all = FindObjectsOfType<PlaylistController> ();
			return all.Length > 0 ? all [0] : PlaylistController.InstanceByName ("PlaylistController", true);
		}
	}

	public static void StartPlaylist (string playlistName) { OnlyPlaylistController.StartPlaylist (playlistName); }

	public static void StartPlaylist (string playlistControllerName, string playlistName)
	{
		PlaylistController pc = PlaylistController.InstanceByName (playlistControllerName, true);
		if (pc != null)
			pc.StartPlaylist (playlistName);
	}
}

public class PlaySoundResult
{
	public bool SoundPlayed;
	public SoundGroupVariation ActingVariation;
}

public class SoundGroupVariation : MonoBehaviour { }

/// <summary>
/// Plays one playlist (music) at a time; the one named "PlaylistController" is made on first use
/// if the scene holds none, and kept across scenes as the music is.
/// </summary>
public class PlaylistController : MonoBehaviour
{
	public enum PlaylistStates { Stopped, Playing }

	/// <summary>
	/// Played from Start when set.
	/// </summary>
	public string startPlaylistName;
	string playing;

	public PlaylistStates PlaylistState { get { return playing == null ? PlaylistStates.Stopped : PlaylistStates.Playing; } }

	/// <summary>
	/// The playlist playing, or null.
	/// </summary>
	public string PlaylistName { get { return playing; } }

	void Start ()
	{
		if (playing == null && !string.IsNullOrEmpty (startPlaylistName))
			StartPlaylist (startPlaylistName);
	}

	public void StartPlaylist (string playlistName) { playing = playlistName; }

	public static PlaylistController InstanceByName (string playlistControllerName, bool errorIfNotFound)
	{
		foreach (PlaylistController pc in FindObjectsOfType<PlaylistController> ())
			if (pc.name == playlistControllerName)
				return pc;
		if (playlistControllerName == "PlaylistController") {
			GameObject go = new GameObject (playlistControllerName);
			DontDestroyOnLoad (go);
			return go.AddComponent<PlaylistController> ();
		}
		if (errorIfNotFound)
			Debug.LogError ("MasterAudio: no playlist controller " + playlistControllerName);
		return null;
	}
}

namespace DarkTonic.MasterAudio
{
	/// <summary>
	/// The namespace the library's scripts import; its types are reached from the global one.
	/// </summary>
	public static class MasterAudioNamespace { }
}

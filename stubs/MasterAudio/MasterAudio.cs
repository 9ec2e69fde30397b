// Stand-in for the MasterAudio sound library: a played sound takes a variation object of its
// sound group, which holds an AudioSource; nothing is heard.
using UnityEngine;

public class MasterAudio : MonoBehaviour
{
	static MasterAudio instance;

	static MasterAudio Instance ()
	{
		if (instance == null) {
			GameObject go = new GameObject ("MasterAudio");
			DontDestroyOnLoad (go);
			instance = go.AddComponent<MasterAudio> ();
		}
		return instance;
	}

	public static PlaySoundResult PlaySound (string sType, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f, string variationName = null, bool isChaining = false, bool isSingleSubscribedPlay = false)
	{
		if (string.IsNullOrEmpty (sType))
			return null;
		Transform group = Instance ().transform.Find (sType);
		if (group == null) {
			group = new GameObject (sType).transform;
			group.SetParent (instance.transform);
			group.gameObject.AddComponent<SoundGroupVariation> ();
			group.gameObject.AddComponent<AudioSource> ().clip = Resources.Load<AudioClip> (sType);
		}
		AudioSource source = group.GetComponent<AudioSource> ();
		source.volume = volumePercentage;
		source.Play ();
		PlaySoundResult res = new PlaySoundResult ();
		res.SoundPlayed = true;
		res.ActingVariation = group.GetComponent<SoundGroupVariation> ();
		return res;
	}
}

public class PlaySoundResult
{
	public bool SoundPlayed;
	public SoundGroupVariation ActingVariation;
}

public class SoundGroupVariation : MonoBehaviour { }

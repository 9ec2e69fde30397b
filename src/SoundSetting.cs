using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game sounds on plain AudioSources: those added with pauseWithGame fall silent while the game is
/// paused (TimeManager.scale 0); the others (the cut-scene's) play on. One per scene, made on use.
/// </summary>
public class SoundSetting : MonoBehaviour
{
	static SoundSetting sington;

	List<AudioSource> sources = new List<AudioSource>();
	List<float> volumes = new List<float>();
	bool silent;

	public static void AdditionSoundAudio(AudioSource audio, bool pauseWithGame)
	{
		if (audio == null || !pauseWithGame)
			return;
		if (sington == null)
			sington = new GameObject("SoundSetting").AddComponent<SoundSetting>();
		if (!sington.sources.Contains(audio)) {
			sington.sources.Add(audio);
			sington.volumes.Add(audio.volume);
			if (sington.silent)
				audio.volume = 0f;
		}
	}

	void Update()
	{
		bool paused = TimeManager.scale == 0f;
		if (paused == silent)
			return;
		silent = paused;
		for (int i = sources.Count - 1; i >= 0; i--) {
			if (sources[i] == null) {
				sources.RemoveAt(i);
				volumes.RemoveAt(i);
			} else if (paused) {
				volumes[i] = sources[i].volume;
				sources[i].volume = 0f;
			} else {
				sources[i].volume = volumes[i];
			}
		}
	}
}

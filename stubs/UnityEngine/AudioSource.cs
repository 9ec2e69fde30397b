// Stand-in for UnityEngine.AudioSource: keeps and reports what is set; nothing is heard.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		bool playing;

		public bool isPlaying { get { return playing; } }

		public void Play () { playing = true; }

		public void Stop () { playing = false; }
	}
}

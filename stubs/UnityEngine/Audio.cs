// Stand-in for the Unity engine: audio keeps its state only. A clip lasts one second, so a source that is
// not looping stops playing a second after Play.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		float playing = -1;

		public bool isPlaying { get { return playing >= 0 && ( loop || clip == null || Time.time - playing < clip.length ); } }
		public void Play() { playing = Time.time; Host.Played( clip, volume ); }
		public void Stop() { playing = -1; }
		public void PlayOneShot( AudioClip c ) { PlayOneShot( c, 1f ); }
		public void PlayOneShot( AudioClip c, float volumeScale ) { playing = Time.time; Host.Played( c, volume * volumeScale ); }
	}
}

// Stand-in for Unity: the part that plays a sound; it plays nothing here.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		// The sound to play
		public AudioClip clip;
	}
}

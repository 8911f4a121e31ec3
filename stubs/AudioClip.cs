// Stand-in for Unity: a sound; it plays nothing here.
namespace UnityEngine
{
	public class AudioClip
	{
	}
}

// Stand-in for Unity: what a finger did in a frame.
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began
	}
}

// Stand-in for Unity: one finger on the screen.
namespace UnityEngine
{
	public struct Touch
	{
		// What the finger did in this frame
		public TouchPhase phase;
	}
}

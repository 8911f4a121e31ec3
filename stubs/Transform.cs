// Stand-in for Unity: the place of a GameObject.
namespace UnityEngine
{
	public class Transform : Component
	{
		// The place in the world
		public Vector3 position;
	}
}

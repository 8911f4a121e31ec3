// Stand-in for Unity: the 2D physics body of a GameObject.
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		// The speed of the body
		public Vector2 velocity;
	}
}

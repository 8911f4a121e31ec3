// Stand-in for Unity: a 2D collider, a box of the given size centred on its GameObject.
namespace UnityEngine
{
	public class Collider2D : Component
	{
		// The width and height of the box
		public Vector2 size;
	}
}

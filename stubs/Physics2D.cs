// Stand-in for Unity: 2D physics queries on the loaded scene.
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Physics2D
	{
		/// <summary>
		/// Returns a collider on one of the given layers within radius of point, else null.
		/// </summary>
		public static Collider2D OverlapCircle( Vector2 point, float radius, int layerMask )
		{
			foreach ( GameObject obj in SceneManager.objects ) {
				Collider2D collider = obj.GetComponent<Collider2D>();
				if ( collider && ( layerMask & ( 1 << obj.layer ) ) != 0 ) {
					// Distance from the point to the nearest edge of the box
					Vector3 centre = obj.transform.position;
					float dx = Math.Max( Math.Abs( point.x - centre.x ) - collider.size.x / 2, 0 );
					float dy = Math.Max( Math.Abs( point.y - centre.y ) - collider.size.y / 2, 0 );
					if ( dx * dx + dy * dy <= radius * radius ) {
						return collider;
					}
				}
			}
			return null;
		}
	}
}

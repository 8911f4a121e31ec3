// Stand-in for Unity: a 2D point or speed.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		// Makes the vector (x, y).
		public Vector2( float x, float y )
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// A 3D vector is used in 2D without its z.
		/// </summary>
		public static implicit operator Vector2( Vector3 vector )
		{
			return new Vector2( vector.x, vector.y );
		}

		/// <summary>
		/// Writes the vector as (x, y).
		/// </summary>
		public override string ToString()
		{
			return "(" + x + ", " + y + ")";
		}
	}
}

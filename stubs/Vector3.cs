// Stand-in for Unity: a 3D point.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		// Makes the vector (x, y, z).
		public Vector3( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Writes the vector as (x, y, z).
		/// </summary>
		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}
}

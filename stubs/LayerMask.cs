// Stand-in for Unity: a set of physics layers, one bit a layer.
namespace UnityEngine
{
	public struct LayerMask
	{
		// The bits of the layers in the set
		public int value;

		/// <summary>
		/// A mask is used as its bits.
		/// </summary>
		public static implicit operator int( LayerMask mask )
		{
			return mask.value;
		}
	}
}

// Stand-in for Unity: the keys, Escape being Android's back key.
namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}
}

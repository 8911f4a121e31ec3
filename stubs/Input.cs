// Stand-in for Unity: the input of the current frame, as the engine's part sets it.
namespace UnityEngine
{
	public static class Input
	{
		// The touches of this frame
		public static Touch[] touches = new Touch[ 0 ];

		// The key pressed down in this frame
		public static KeyCode keyDown = KeyCode.None;

		// How many touches there are in this frame
		public static int touchCount { get { return touches.Length; } }

		/// <summary>
		/// Returns the touch of this frame at index.
		/// </summary>
		public static Touch GetTouch( int index )
		{
			return touches[ index ];
		}

		/// <summary>
		/// Whether key was pressed down in this frame.
		/// </summary>
		public static bool GetKeyDown( KeyCode key )
		{
			return keyDown == key;
		}
	}
}

// Stand-in for Unity: scene loading, which the engine's part carries out.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The objects of the loaded scene
		public static readonly List<GameObject> objects = new List<GameObject>();

		// The scene asked for, loaded by the engine's part once the current call is over
		public static string requested;

		/// <summary>
		/// Asks for the named scene to be loaded.
		/// </summary>
		public static void LoadScene( string sceneName )
		{
			requested = sceneName;
		}
	}
}

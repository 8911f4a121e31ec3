// Stand-in for Unity: the running app.
using System;

namespace UnityEngine
{
	public static class Application
	{
		// Whether the app was asked to quit
		public static bool quit;

		/// <summary>
		/// Says that the app quits.
		/// </summary>
		public static void Quit()
		{
			quit = true;
			Console.WriteLine( "Application: quit" );
		}

		/// <summary>
		/// Says which link the device is asked to open.
		/// </summary>
		public static void OpenURL( string url )
		{
			Console.WriteLine( "Application: open " + url );
		}
	}
}

// Stand-in for Unity: the log, written to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>
		/// Writes a message to the console.
		/// </summary>
		public static void Log( object message )
		{
			Console.WriteLine( "Debug: " + message );
		}

		/// <summary>
		/// Writes an error to the console.
		/// </summary>
		public static void LogError( object message )
		{
			Console.WriteLine( "Debug error: " + message );
		}
	}
}

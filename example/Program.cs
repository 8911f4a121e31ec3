using System;
using UnityEngine;

/// <summary>
/// Starts the game on HomeScreen and plays one command a line from standard input until it ends or the app quits.
/// </summary>
public static class Program
{
	/// <summary>
	/// The start of the example.
	/// </summary>
	public static void Main()
	{
		Engine engine = new Engine();
		engine.Print();
		string line;
		while ( !Application.quit && ( line = Console.ReadLine() ) != null ) {
			engine.Do( line );
		}
	}
}

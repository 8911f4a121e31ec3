using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The stand-ins keep one game's state, so tests run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Starts each test with empty PlayerPrefs and plays commands as a player types them into the example.
/// </summary>
public abstract class GameTest
{
	// What the example printed for the last commands
	private readonly StringWriter output = new StringWriter();

	// The example's engine part, started on HomeScreen by the first command
	protected Engine engine;

	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Application.quit = false;
		Advertisement.result = ShowResult.Finished;
		Console.SetOut( output );
	}

	/// <summary>
	/// Runs the commands, starting the game first if needed, and returns what they printed.
	/// </summary>
	protected string Run( params string[] commands )
	{
		output.GetStringBuilder().Clear();
		engine ??= new Engine();
		foreach ( string command in commands ) {
			engine.Do( command );
		}
		return output.ToString();
	}

	/// <summary>
	/// Kills the player on a level screen, then lets the dead screen decide after a second, with the run's start
	/// minute the given minutes before now.
	/// </summary>
	protected string DieAfter( int minutes )
	{
		Run( "hit Enemy" );
		int minute = DateTime.Now.Minute;
		PlayerPrefs.SetInt( "videoTime", ( minute - minutes + 60 ) % 60 );
		return Run( "wait 1" );
	}
}

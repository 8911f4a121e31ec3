using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds each scene in code, calls its scripts as Unity does and turns commands into clicks,
/// touches, hits and time.
/// </summary>
public class Engine
{
	// The parts of each scene's objects, one array an object
	private static readonly Type[][] level = { new[] { typeof( PlayerController ), typeof( GameControllerForPlayer ), typeof( Rigidbody2D ) }, new[] { typeof( ButtonsControllerForPlayer ) } };
	private static readonly Dictionary<string, Type[][]> scenes = new Dictionary<string, Type[][]> {
		{ "HomeScreen", new[] { new[] { typeof( ButtonsControllerForHome ) } } },
		{ "LevelsScreen", new[] { new[] { typeof( ButtonsControllerForLevels ) } } },
		{ "ShopScreen", new[] { new[] { typeof( ButtonsControllerForShop ) } } },
		{ "Level0Screen", level }, { "Level1Screen", level }, { "Level2Screen", level }, { "PlayerScreen", level },
		{ "PlayerDeadScreen", new[] { new[] { typeof( GameControllerForPlayer ), typeof( GameControllerForPlayerDead ) }, new[] { typeof( ButtonsControllerForPlayerLevel1 ) }, new[] { typeof( ButtonsControllerForPlayerPratice ) } } },
		{ "GameOverScreen", new[] { new[] { typeof( GameControllerForGameOver ) }, new[] { typeof( ButtonsControllerForGameOver ) }, new[] { typeof( ButtonsControllerForPlayer ) } } },
	};

	// The layer of the ground that the player stands on
	private const int groundLayer = 8;

	// The name of the loaded scene
	public string scene;

	// The player on a level screen, else null
	private PlayerController player;

	// Opens HomeScreen.
	public Engine()
	{
		Load( "HomeScreen" );
	}

	// The scripts of the loaded scene, in the order of its objects
	private List<MonoBehaviour> Scripts()
	{
		return SceneManager.objects.SelectMany( obj => obj.components.OfType<MonoBehaviour>() ).ToList();
	}

	// Calls a script's method by name, private ones too, as Unity does, when it has one.
	private static void Send( MonoBehaviour script, string name, params object[] args )
	{
		MethodInfo method = script.GetType().GetMethod( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
		method?.Invoke( script, args );
	}

	// Drops the old scene and its waiting calls, builds the named one, then calls Awake and Start.
	private void Load( string name )
	{
		SceneManager.requested = null;
		SceneManager.objects.Clear();
		MonoBehaviour.invoked.Clear();
		scene = name;
		foreach ( Type[] parts in scenes[ name ] ) {
			GameObject obj = new GameObject( parts[ 0 ].Name );
			foreach ( Type part in parts ) {
				Fill( obj.AddComponent( part ) );
			}
		}
		player = SceneManager.objects.Select( obj => obj.GetComponent<PlayerController>() ).FirstOrDefault( found => found );
		if ( player ) {
			// A wide ground just below the player's feet
			GameObject ground = new GameObject( "ground" ) { layer = groundLayer };
			ground.AddComponent<Collider2D>().size = new Vector2( 1000, 1 );
			ground.transform.position = new Vector3( 0, -1, 0 );
			player.rad = 0.2f;
			player.ground = new LayerMask { value = 1 << groundLayer };
			Place( 0, 0 );
		}
		List<MonoBehaviour> scripts = Scripts();
		scripts.ForEach( script => Send( script, "Awake" ) );
		scripts.ForEach( script => Send( script, "Start" ) );
	}

	// Gives each public label, popup, place and sound field of a part an object of its own; popups start hidden.
	private static void Fill( Component part )
	{
		foreach ( FieldInfo field in part.GetType().GetFields() ) {
			if ( field.FieldType == typeof( GameObject ) ) {
				GameObject popup = new GameObject( field.Name );
				popup.SetActive( false );
				field.SetValue( part, popup );
			} else if ( field.FieldType == typeof( Transform ) ) {
				field.SetValue( part, new GameObject( field.Name ).transform );
			} else if ( field.FieldType == typeof( Text ) || field.FieldType == typeof( AudioSource ) ) {
				field.SetValue( part, new GameObject( field.Name ).AddComponent( field.FieldType ) );
			}
		}
	}

	// Puts the player at x, y with its grounder at its feet.
	private void Place( float x, float y )
	{
		player.transform.position = new Vector3( x, y, 0 );
		player.grounder.position = new Vector3( x, y - 0.5f, 0 );
	}

	// Runs one frame with the given input, calling Update on every script.
	private void Frame( Touch[] touches, KeyCode key )
	{
		Input.touches = touches;
		Input.keyDown = key;
		Scripts().ForEach( script => Send( script, "Update" ) );
		Input.touches = new Touch[ 0 ];
		Input.keyDown = KeyCode.None;
	}

	// Clicks the public method of the first script that has it, or of the named CLASS.METHOD, with its one text argument.
	private bool Click( string target, string arg )
	{
		string[] names = target.Split( '.' );
		foreach ( MonoBehaviour script in Scripts() ) {
			MethodInfo method = script.GetType().GetMethod( names[ names.Length - 1 ] );
			if ( method != null && method.DeclaringType == script.GetType() && ( names.Length == 1 || names[ 0 ] == script.GetType().Name ) ) {
				method.Invoke( script, method.GetParameters().Length == 1 ? new object[] { arg } : null );
				return true;
			}
		}
		return false;
	}

	// Lets the given seconds pass, making the waiting Invoke calls in order as they fall due.
	private void Wait( float seconds )
	{
		float end = Time.time + seconds;
		while ( MonoBehaviour.invoked.Count > 0 && MonoBehaviour.invoked.Min( call => call.time ) <= end ) {
			var call = MonoBehaviour.invoked.OrderBy( waiting => waiting.time ).First();
			MonoBehaviour.invoked.Remove( call );
			Time.time = call.time;
			Send( call.target, call.method );
			LoadRequested();
		}
		Time.time = end;
	}

	// Loads the scene that the scripts asked for, as Unity does at the end of a frame.
	private void LoadRequested()
	{
		while ( SceneManager.requested != null ) {
			Load( SceneManager.requested );
		}
	}

	/// <summary>
	/// Runs one command, loads the scene asked for, then prints the screen.
	/// </summary>
	public void Do( string line )
	{
		string[] words = line.Trim().Split( ' ', 3, StringSplitOptions.RemoveEmptyEntries );
		string command = words.Length > 0 ? words[ 0 ] : string.Empty;
		float x = 0, y = 0;
		bool known = true;
		if ( command == "click" && words.Length > 1 ) {
			known = Click( words[ 1 ], words.Length > 2 ? words[ 2 ] : string.Empty );
		} else if ( command == "touch" && words.Length == 1 ) {
			Frame( new[] { new Touch { phase = TouchPhase.Began } }, KeyCode.None );
		} else if ( command == "back" && words.Length == 1 ) {
			Frame( new Touch[ 0 ], KeyCode.Escape );
		} else if ( command == "hit" && words.Length == 2 && player ) {
			Collider2D other = new GameObject( words[ 1 ] ) { tag = words[ 1 ] }.AddComponent<Collider2D>();
			player.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach( script => Send( script, "OnTriggerEnter2D", other ) );
		} else if ( command == "move" && words.Length == 3 && player && Number( words[ 1 ], out x ) && Number( words[ 2 ], out y ) ) {
			Place( x, y );
			Frame( new Touch[ 0 ], KeyCode.None );
		} else if ( command == "wait" && words.Length == 2 && Number( words[ 1 ], out x ) ) {
			Wait( x );
		} else {
			known = false;
		}
		if ( !known ) {
			Console.WriteLine( "unknown: " + line );
		}
		LoadRequested();
		Print();
	}

	// Reads a number written with a dot.
	private static bool Number( string text, out float value )
	{
		return float.TryParse( text, NumberStyles.Float, CultureInfo.InvariantCulture, out value );
	}

	/// <summary>
	/// Prints the screen: its name, its labels, its shown popups and, on a level screen, the player.
	/// </summary>
	public void Print()
	{
		Console.WriteLine( "[" + scene + "]" );
		foreach ( MonoBehaviour script in Scripts() ) {
			foreach ( FieldInfo field in script.GetType().GetFields() ) {
				object value = field.GetValue( script );
				if ( value is Text label ) {
					Console.WriteLine( "  " + field.Name + ": " + label.text );
				} else if ( value is GameObject popup && popup.activeSelf ) {
					Console.WriteLine( "  shown: " + field.Name );
				}
			}
		}
		if ( player ) {
			Console.WriteLine( "  player: " + player.transform.position + " velocity " + player.GetComponent<Rigidbody2D>().velocity );
		}
	}
}

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This script is used to handle the button click events on Game Over Screen.
/// </summary>
public class ButtonsControllerForGameOver : MonoBehaviour
{
	// The name of the first attempt screen w.r.t to the selected level
	private string level;

	// Called when the script instance is being loaded.
	private void Awake ()
	{
		// Read once on load, so Play uses the level stored when this screen opened.
		level = PlayerPrefs.GetString( "level-prefs", "Level0Screen" );
	}

	/// <summary>
	/// Called when the player clicks on Play button on Game Over Screen.
	/// </summary>
	public void Play()
	{
		// A lifetime count from 100 to 1999 restarts at 0, e.g. 150 becomes 0 while 60 or 2500 are
		// kept.
		int total = PlayerPrefs.GetInt( "totalAttempts", 0 );
		if ( total >= 100 && total < 2000 ) {
			PlayerPrefs.SetInt(   "totalAttempts", 0 );
		}
		PlayerPrefs.SetInt(    "attempts",    0 );
		// Minute of the hour the run starts; GameOver compares the current minute against it.
		PlayerPrefs.SetInt(    "videoTime", System.DateTime.Now.Minute );
		PlayerPrefs.SetString( "isGameOver", "no" );
		SceneManager.LoadScene( level );
	}
	
	/// <summary>
	/// Called when the player clicks on Shop button on Game Over Screen.
	/// </summary>
	public void PlayersShop()
	{
		SceneManager.LoadScene( "ShopScreen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Home button on Game Over Screen.
	/// </summary>
	public void Home()
	{
		SceneManager.LoadScene( "HomeScreen" );
	}

	private void Update()
	{
		// Escape is also the Android back key, so back quits from here.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

}

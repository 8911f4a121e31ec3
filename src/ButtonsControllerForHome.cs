using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This script is used to handle the button click events on Home Screen.
/// </summary>
public class ButtonsControllerForHome : MonoBehaviour
{
	// The name of the first attempt screen w.r.t to the selected level
	private string level;

	// The Popup which appears when the player clicks Rate Us button on Home Screen
	public GameObject rateUsPopup;

	// Called when the script instance is being loaded.
	private void Awake ()
	{
		// Cached on load, so Play loads the level stored when Home opened.
		level = PlayerPrefs.GetString( "level-prefs", "Level0Screen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Play button on Home Screen.
	/// </summary>
	public void Play()
	{
		// Counts from 100 to 1999 restart at 0, e.g. 150 becomes 0; counts below 100 keep growing.
		int total = PlayerPrefs.GetInt( "totalAttempts", 0 );
		if ( total >= 100 && total < 2000 ) {
			PlayerPrefs.SetInt(   "totalAttempts", 0 );
		}
		// Every run starts its attempt counter at 0 and marks the game as not over, so player
		// input is read again.
		PlayerPrefs.SetInt(    "attempts",    0 );
		PlayerPrefs.SetInt(    "videoTime", System.DateTime.Now.Minute );
		PlayerPrefs.SetString( "isGameOver", "no" );
		SceneManager.LoadScene( level );
	}

	/// <summary>
	/// Called when the player clicks on Shop button on Home Screen.
	/// </summary>
	public void PlayersShop()
	{
		SceneManager.LoadScene( "ShopScreen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Levels button on Home Screen.
	/// </summary>
	public void LevelsScreen()
	{
		SceneManager.LoadScene( "LevelsScreen" );
	}

	/// <summary>
	/// Called when the player clicks on Rate Us button on Home Screen.
	/// </summary>
	public void RateUsPopup()
	{
		rateUsPopup.SetActive( true );
	}
	
	/// <summary>
	/// Called when the player clicks on Practice button on Home Screen.
	/// </summary>
	public void PracticeScreen()
	{
		// Practice always opens Level0Screen and skips the counter and timer reset that Play does.
		SceneManager.LoadScene( "Level0Screen" );
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

}

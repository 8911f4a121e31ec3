using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This script is used to handle the button click events during the game run.
/// </summary>
public class ButtonsControllerForPlayer : MonoBehaviour
{
	// The name of the first attempt screen w.r.t to the selected level
	private string level;
	
	// Called when the script instance is being loaded.
	private void Awake ()
	{
		// Read once on load; Play reloads the level stored when this scene opened.
		level = PlayerPrefs.GetString( "level-prefs", "Level0Screen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Play button during the game run.
	/// </summary>
	public void Play()
	{
		// Counts from 100 to 1999 restart at 0; other counts are kept.
		int total = PlayerPrefs.GetInt( "totalAttempts", 0 );
		if ( total >= 100 && total < 2000 ) {
			PlayerPrefs.SetInt(   "totalAttempts", 0 );
		}
		PlayerPrefs.SetInt(    "attempts",    0 );
		// The stored minute restarts the run timer that GameOver checks.
		PlayerPrefs.SetInt(    "videoTime", System.DateTime.Now.Minute );
		PlayerPrefs.SetString( "isGameOver", "no" );
		SceneManager.LoadScene( level );
	}
	
	/// <summary>
	/// Called when the player clicks on current wheel on the top-right corner of game screen.
	/// </summary>
	public void PlayersShop()
	{
		SceneManager.LoadScene( "ShopScreen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Home Button at the bottom of the game screen.
	/// </summary>
	public void Home()
	{
		SceneManager.LoadScene( "HomeScreen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Share button under wheel on Game Over Screen.
	/// </summary>
	public void Share()
	{
		// Hands the device a share link whose text holds the stored high score.
		Application.OpenURL( "https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString( "My high score is " + PlayerPrefs.GetInt( "highScore", 0 ) ) );
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

}

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This script is used to handle the button click events on Player Dead Screen after completing all attempts.
/// </summary>
public class ButtonsControllerForPlayerLevel1 : MonoBehaviour
{
	// The text to display the name of the player
	public Text yourName;
	
	// The name of the first attempt screen w.r.t. to the selected level
	private string level;

	// Called when the script instance is being loaded.
	private void Awake()
	{
		// Shows an empty name until one has been saved in the shop.
		yourName.text = PlayerPrefs.GetString( "yourName-prefs", string.Empty );
		// Cached on load; Play reuses it.
		level = PlayerPrefs.GetString( "level-prefs", "Level0Screen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Play button on Player Dead Screen.
	/// </summary>
	public void Play()
	{
		// Counts from 100 to 1999 restart at 0, e.g. 100 becomes 0 while 99 is kept.
		int total = PlayerPrefs.GetInt( "totalAttempts", 0 );
		if ( total >= 100 && total < 2000 ) {
			PlayerPrefs.SetInt(   "totalAttempts", 0 );
		}
		PlayerPrefs.SetInt(    "attempts",    0 );
		// The current minute starts the timer that GameOver checks for the new run.
		PlayerPrefs.SetInt(    "videoTime", System.DateTime.Now.Minute );
		PlayerPrefs.SetString( "isGameOver", "no" );
		SceneManager.LoadScene( level );
	}
	
	/// <summary>
	/// Called when the player clicks on Shop button on Player Dead Screen.
	/// </summary>
	public void PlayersShop()
	{
		SceneManager.LoadScene( "ShopScreen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Home button on Player Dead Screen.
	/// </summary>
	public void Home()
	{
		SceneManager.LoadScene( "HomeScreen" );
	}
	
	/// <summary>
	/// Called when the player clicks on Share button on Player Dead Screen.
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

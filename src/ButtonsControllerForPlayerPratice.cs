using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This script is used to handle the button click events on Player Dead screen during Pratice attempts.
/// </summary>
public class ButtonsControllerForPlayerPratice : MonoBehaviour
{

	/// <summary>
	/// Called when the player clicks on Play button on Player Dead Screen.
	/// </summary>
	public void Play()
	{
		// Restarts practice without resetting attempt counters, the run timer or the game-over
		// flag.
		SceneManager.LoadScene( "Level0Screen" );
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
		// The Android back key also sends Escape, so back quits here.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This script is used display the player scores collected by the player during the gameplay.
/// </summary>
public class GameControllerForGameOver : MonoBehaviour
{
	// The text to display the name of the player
	public Text yourNameValue;
	
	// The text to display player attempts
	public Text gopAttemptsValue;

	// The text to display player high score
	public Text gopHighScoreValue;

	// The text to display player points
	public Text gopPointsValue;
	
	// The Popup which appears when User completes all attempts and need to rate us on Play Store
	public GameObject rateUsPopup;

	// The text to player attempts
	private int attempts;
	
	// The total points collected till now by the player
	private int points;

	// Called when the script instance is being loaded.
	private void Awake()
	{
		// These values are shown once when the screen opens.
		attempts = PlayerPrefs.GetInt(    "attempts",  0 );
		points   = PlayerPrefs.GetInt(    "points",    0 );
		yourNameValue.text    = PlayerPrefs.GetString( "yourName-prefs", string.Empty );

		gopAttemptsValue.text = attempts.ToString();
		gopHighScoreValue.text = PlayerPrefs.GetInt( "highScore", 0 ).ToString();
		gopPointsValue.text    = points.ToString();

		// The rate popup opens when the lifetime count is between 60 and 1000 inclusive. Play
		// resets counts from 100 to 1999 to 0, so it usually appears for counts 60 to 99.
		int total = PlayerPrefs.GetInt( "totalAttempts", 0 );
		if ( total >= 60 && total <= 1000 ) {
			rateUsPopup.SetActive( true );
		}
	}

	private void Start()
	{
	}
}

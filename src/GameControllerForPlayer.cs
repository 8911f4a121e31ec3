using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This script is used to control the gameplay, ads and player scores
/// </summary>
public class GameControllerForPlayer : MonoBehaviour
{
	// The popup which appear during the obstacle generations showing the order in which the obstcale will generate
	public GameObject generateObstacles;
	
	// The popup which appear during every attempt showing the attempt number 
	public GameObject attemptPopup;

	// The text to display the attempt value on attempt pop up
	public Text apAttemptsValue;

	// The text to display score collected by player
	public Text scoreValue;

	// The text to display total points collected till now by the player
	public Text pointsValue;
	
	// Number of attempts completed by the player
	private int attempts;
	
	// Total attempts completed by the player throughout the gameplay
	private int totalAttempts;

	// The total points collected till now by the player
	private int points;

	// The total times a unit is collected within the session
	private int score;

	// The high score of a particular level
	private int highScore;

	// The name of the first attempt screen w.r.t to the selected level
	private string level;

	// Called when the script instance is being loaded.
	private void Awake()
	{
		level        = PlayerPrefs.GetString( "level-prefs",  "Level0Screen" );
		// Defaults to 1 only when the key is absent; Play stores 0, so its first attempt shows 0.
		attempts     = PlayerPrefs.GetInt(    "attempts",     1 );
		totalAttempts= PlayerPrefs.GetInt(    "totalAttempts",1 );
		score        = 0;
		highScore    = PlayerPrefs.GetInt(    "highScore",    0 );
		points       = PlayerPrefs.GetInt(    "points",       0 );
		// The run score always starts at 0 on each scene load, while points carry over.
		pointsValue.text = points.ToString();
	}

	/// <summary>
	/// This function is used to increment the score the point totals whenever the player interacts for the point
	/// </summary>
	public void SetScore() 
	{
		// Per attempt use
		score = score + 1;
		scoreValue.text = score.ToString();

		// Overall use
		points = points + 1;
		// highScore keeps its value from Awake, so once it is passed every further point rewrites
		// the record; the stored record only rises within a run.
		if ( highScore < score ) {
			PlayerPrefs.SetInt( "highScore", score );
		}
		// Saved on every pickup, so points survive a scene load in the middle of a run.
		PlayerPrefs.SetInt( "points", points );
		pointsValue.text = points.ToString();
	}

	/// <summary>
	/// This function is used to display the popup which shows the attempt number which user is going to start.
	/// </summary>
	public void AttemptsPopup()
	{
		apAttemptsValue.text = attempts.ToString();
		attemptPopup.SetActive( true );
		// Invoked by name, so renaming HideAttemptsPopup stops the popup from hiding. It stays
		// visible for 2 seconds.
		Invoke( "HideAttemptsPopup", 2f );
	}

	/// <summary>
	/// This function is used to hide the attempt popup after starting the attempt.
	/// </summary>
	private void HideAttemptsPopup()
	{
		attemptPopup.SetActive( false );
	}

	/// <summary>
	/// This function checks whether video is supposed to be viewed and then loads either game not over screen after additing the atemp number in memory by increasing 
	/// the attempt by 1 or  game over screen. 
	/// </summary>
	public void GameOver()
	{
		PlayerPrefs.SetInt( "points", points );
		// Minutes since the start minute, across the hour, e.g. started at minute 59: at 0 the gap
		// is 1 and another attempt follows; at 1 the gap is 2 and the run ends.
		int minutes = ( System.DateTime.Now.Minute - PlayerPrefs.GetInt( "videoTime", 0 ) + 60 ) % 60;
		if( minutes > 1 ) {
			PlayerPrefs.SetInt( "videoTime", 0 );
			// "yes" stops PlayerController from reading ground and input until Play sets it back.
			PlayerPrefs.SetString("isGameOver", "yes");
			GameOverPopup();
		} else {
			PlayerPrefs.SetString("isGameOver", "no");
			// Both counters are stored before the reload so the next Awake reads the raised
			// values.
			attempts = attempts + 1;
			totalAttempts = totalAttempts + 1;
			PlayerPrefs.SetInt( "totalAttempts",    totalAttempts );
			PlayerPrefs.SetInt( "attempts",         attempts );
			GameNotOver();
		}
	}
	
	/// <summary>
	/// This function loads either game not over screen after additing the atemp number in memory by increasing 
	/// </summary>
	private void GameNotOver()
	{
		SceneManager.LoadScene( level );
	}
	
	/// <summary>
	/// This function loads either game over screen after additing the atemp number in memory by increasing 
	/// </summary>
	private void GameOverPopup()
	{
		ShowGameOverPopup();
	}
	
	/// <summary>
	/// This function loads  game over screen after additing the atemp number in memory by increasing 
	/// </summary>
	private void ShowGameOverPopup()
	{
		// The ad is requested, then the scene loads straight away.
		ShowAd();
		SceneManager.LoadScene( "GameOverScreen" );
	}
	
	/// <summary>
	/// This function makes the call to load 30 sec add screen.
	/// </summary>
	public void ShowAd()
	{
		// With no ad ready, the game over screen loads without one.
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
	}
	
	/// <summary>
	/// This function makes the call to load Reward Ad screen.
	/// </summary>
	public void ShowRewardedAd()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);

		}
	}
	
	/// <summary>
	/// This function hanldes the video ad result which can be successful, failure or skip.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		// Every result is ignored here; this controller grants nothing for a rewarded view.
		switch (result)
		{
		case ShowResult.Finished:
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:
			break;
		}
	}
}

using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This script is used to handle the button click events on Shop Screen
/// </summary>
public class ButtonsControllerForShop : MonoBehaviour
{
	// The text to display the name of the player
	public Text yourName;

	// The Popup which appears when User clicks on locked wheel and user doesn't have enough points to unlock it
	public GameObject notEnoughPointsPopup;

	// The Popup which appears when User clicks on locked wheel
	public GameObject buyPlayerPopUp;
	
	// The Popup which appears when User doesn't have available videos to watch
	public GameObject noVideoPopup;
	
	// The Popup which appears when User clicks on video button
	public GameObject watchVideoPopup;
	
	// The total points collected till now by the player
	private int points;

	// The text to display total points collected till now by the player
	public Text pointsValue;

	// The text to display the wheel name on the button
	public Text wheel2, wheel3, wheel4, wheel5, wheel6, wheel7, wheel8, wheel9, wheel10, wheel11, wheel12;

	// The name of the first attempt screen w.r.t to the selected level
	private string level;

	// Called when the script instance is being loaded.
	private void Awake ()
	{
		// The balance is read once; the scene reloads after each purchase or reward so this value
		// stays current.
		points        = PlayerPrefs.GetInt(    "points", 0 );
		level         = PlayerPrefs.GetString( "level-prefs", "Level0Screen" );

		pointsValue.text = points.ToString();
		// Shows "Your Name" until the player saves a name.
		yourName.text    = PlayerPrefs.GetString( "yourName-prefs", "Your Name" );

		// All wheel labels from 2 to 12 are blanked on every load.
		wheel2.text = string.Empty; wheel3.text = string.Empty; wheel4.text = string.Empty; wheel5.text = string.Empty; wheel6.text = string.Empty;
		wheel7.text = string.Empty; wheel8.text = string.Empty; wheel9.text = string.Empty; wheel10.text = string.Empty; wheel11.text = string.Empty;
		wheel12.text = string.Empty;
	}

	// Hides all popups and load the Shop screen back
	private void HideBuyPlayerPopUp(string player )
	{
		// Buying also selects the wheel, and the reload rebuilds the screen from the stored
		// values.
		buyPlayerPopUp.SetActive( false );
		PlayerPrefs.SetString( "player-prefs", player );
		SceneManager.LoadScene( "ShopScreen" );
	}

	/// <summary>
	/// This function deducts the price of the wheel selected by user to buy, stores it as owned and selects it.
	/// </summary>
	public void BuyPlayer()
	{
		// Checks the current selected wheel by the player to buy
		string player    = PlayerPrefs.GetString( "buyPlayer-prefs", "wheel1" );
		// Prices rise by 500 per wheel from 1000 for wheel2, e.g. wheel7 costs 1000 + 5 × 500 =
		// 3500, up to 6000 for wheel12.
		int points = PlayerPrefs.GetInt(    "points", 0 );
		
		// For every wheel visible on shop screen, the price is deducted and the wheel gets unlocked
		if( player == "wheel2" ) {
			PlayerPrefs.SetInt(    "points",        points - 1000 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel2-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel3" ) {
			PlayerPrefs.SetInt(    "points",        points - 1500 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel3-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel4" ) {
			PlayerPrefs.SetInt(    "points",        points - 2000 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel4-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel5" ) {
			PlayerPrefs.SetInt(    "points",        points - 2500 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel5-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel6" ) {
			PlayerPrefs.SetInt(    "points",        points - 3000 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel6-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel7" ) {
			PlayerPrefs.SetInt(    "points",        points - 3500 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel7-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel8" ) {
			PlayerPrefs.SetInt(    "points",        points - 4000 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel8-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel9" ) {
			PlayerPrefs.SetInt(    "points",        points - 4500 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel9-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel10" ) {
			PlayerPrefs.SetInt(    "points",        points - 5000 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel10-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel11" ) {
			PlayerPrefs.SetInt(    "points",        points - 5500 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel11-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		} else if( player == "wheel12" ) {
			PlayerPrefs.SetInt(    "points",        points - 6000 ); 				// Reduce points
			PlayerPrefs.SetString( "wheel12-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyPlayerPopUp( player );
		}
	}

	/// <summary>
	/// This function selects a new wheel and reload current screen
	/// </summary>
	public void SelectPlayer( string player )
	{
		// wheel2 to wheel12, until owned, open the buy popup when the points cover the price that
		// BuyPlayer charges, else the not enough points popup.
		int wheel = 0;
		int.TryParse( player.Replace( "wheel", string.Empty ), out wheel );
		if ( player == "wheel" + wheel && wheel >= 2 && wheel <= 12 && PlayerPrefs.GetString( player + "-owned-prefs", "no" ) != "yes" ) {
			PlayerPrefs.SetString( "buyPlayer-prefs", player );
			( points >= wheel * 500 ? buyPlayerPopUp : notEnoughPointsPopup ).SetActive( true );
			return;
		}
		// Saves the selection information under player-prefs namespace.
		if( player == "wheel1" ) {
			// Only wheel1 and owned wheels up to wheel12 are saved; any other name is ignored and the
			// scene is not reloaded.
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel2" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel3" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel4" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel5" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel6" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel7" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel8" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel9" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel10" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel11" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} else if( player == "wheel12" ) {
			PlayerPrefs.SetString( "player-prefs", player );
			SceneManager.LoadScene( "ShopScreen" );
		} 
	}

	/// <summary>
	/// Called when the player clicks on Play button on Shop Screen.
	/// </summary>
	public void Play()
	{
		// Counts from 100 to 1999 restart at 0; other counts carry on.
		int total = PlayerPrefs.GetInt( "totalAttempts", 0 );
		if ( total >= 100 && total < 2000 ) {
			PlayerPrefs.SetInt(   "totalAttempts", 0 );
		}
		PlayerPrefs.SetInt(    "attempts",    0 );
		// Starts the run timer that GameOver compares against.
		PlayerPrefs.SetInt(    "videoTime", System.DateTime.Now.Minute );
		PlayerPrefs.SetString( "isGameOver", "no" );
		SceneManager.LoadScene( level );
	}

	/// <summary>
	/// Called when the player clicks on Current wheel on Shop Screen.
	/// </summary>
	public void PlayersShop()
	{
		SceneManager.LoadScene( "ShopScreen" );
	}
	
	/// <summary>
	/// Called when the player clicks on HomeScreen button on Shop Screen.
	/// </summary>
	public void Home()
	{
		SceneManager.LoadScene( "HomeScreen" );
	}
	
	/// <summary>
	/// Called everytime when player change the name on Shop Screen.
	/// </summary>
	public void setYourName( string name  )
	{
		// Display only; the name is saved only by saveYourName.
		yourName.text = name; 
	}
	
	/// <summary>
	/// Called when the player finally changes the name and clicks on Save button on Shop Screen.
	/// </summary>
	public void saveYourName( string name )
	{
		yourName.text = name;
		// The stored name is read by the shop, game over and player dead screens.
		PlayerPrefs.SetString( "yourName-prefs", name ); 
	}

	/// <summary>
	/// Called when the player clicks on the close button on the Not Enough Points popup
	/// </summary>
	public void CloseNotEnoughPointsPopup() 
	{
		notEnoughPointsPopup.SetActive( false );
	}
	
	/// <summary>
	/// Called when the player clicks on the close button on the Buy Player popup
	/// </summary>
	public void CloseBuyPlayerPopUp() 
	{
		buyPlayerPopUp.SetActive( false );
	}
	
	/// <summary>
	/// Called when the player clicks on the video button on the Shop screen.
	/// </summary>
	public void WatchVideo()
	{
		watchVideoPopup.SetActive( true );
	}

	/// <summary>
	/// This function checks whether video clicked on the same day, if yes, then video will get displayed, otherwise No Video popup will appear.
	/// </summary>
	public void Video()
	{
		// The date is compared as a short date string, so the stored value must be written in the
		// same format.
		System.DateTime currentTime = System.DateTime.Now;
		string dateString = currentTime.ToShortDateString();
		string tomorrowString = currentTime.AddDays( 1 ).ToShortDateString();

		int totalVideoViewedTillNow = PlayerPrefs.GetInt( "max_video_per_day", 0 );
		string storedDate = PlayerPrefs.GetString( "current_date", dateString );

		// A stored date other than today or tomorrow has passed, so its count starts again.
		if( storedDate != dateString && storedDate != tomorrowString ) {
			storedDate = dateString;
			totalVideoViewedTillNow = 0;
		}

		// An absent stored date counts as today, so the first request is granted. At most 3 views
		// pass while the stored date equals today's string.
		if( storedDate == dateString && totalVideoViewedTillNow < 3 ) {
			// A ready ad counts under today's date before it is requested, whatever its result.
			if( Advertisement.IsReady( "rewardedVideo" ) ) {
				PlayerPrefs.SetString( "current_date", dateString );
				PlayerPrefs.SetInt( "max_video_per_day",  totalVideoViewedTillNow + 1 );
			}
			ShowRewardedAd();
		} else {
			// When no view is granted, the counter is cleared and the stored date set to
			// tomorrow's string, so views are granted again once that date arrives.
			PlayerPrefs.SetString( "current_date", tomorrowString );
			PlayerPrefs.SetInt( "max_video_per_day", 0 );
			noVideoPopup.SetActive( true );
		}
	}

	/// <summary>
	/// Called when the player clicks on the close button on the No Video popup.
	/// </summary>
	public void CloseNoVideoPopup()
	{
		noVideoPopup.SetActive( false );
	}
	
	/// <summary>
	/// Called when the player clicks on the close button on the Watch Video popup.
	/// </summary>
	public void CloseWatchVideoPopup()
	{
		watchVideoPopup.SetActive( false );
	}
	
	/// <summary>
	/// This function makes the call to load Reward Ad screen.
	/// </summary>
	public void ShowRewardedAd()
	{
		// The popup is closed before the ad is requested; if the ad is not ready, nothing else
		// happens.
		watchVideoPopup.SetActive( false );
		
		if ( Advertisement.IsReady( "rewardedVideo" ) )
		{
			// The reward arrives through this callback after the ad closes.
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show( "rewardedVideo", options );
		}
	}
	
	/// <summary>
	/// This function hanldes the video ad result which can be successful, failure or skip.
	/// </summary>
	private void HandleShowResult( ShowResult result )
	{
		switch ( result )
		{
		case ShowResult.Finished:
			// Adds 100 to the balance read in Awake, and the reload shows the new total.
			PlayerPrefs.SetInt( "points", points + 100 );
			SceneManager.LoadScene( "ShopScreen" );
			
			break;
		// Skipped or failed ads give no points and leave the scene as it is.
		case ShowResult.Skipped:
			Debug.Log( "The ad was skipped before reaching the end." );
			break;
		case ShowResult.Failed:
			Debug.LogError( "The ad failed to be shown." );
			break;
		}
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// The Android back key also sends Escape, so back quits the app.
			Application.Quit();
		}
	}
}

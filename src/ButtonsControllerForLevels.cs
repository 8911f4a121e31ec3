using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// This script is used to handle the button click events on Levels Screen.
/// </summary>
public class ButtonsControllerForLevels : MonoBehaviour
{
	// The total points collected till now by the player
	private int points;

	// The Popup which appears when User clicks on locked level and user doesn't have enough points to unlock it
	public GameObject notEnoughPointsPopup;

	// The Popup which appears when User clicks on locked level
	public GameObject buyLevelPopUp;

	// The text to display total points collected till now by the player
	public Text pointsValue;
	
	// The text to display the level name on the button
	public Text level2, level3, level4;

	// The text to display the which level is currently selected
	public Text levelSelected1, levelSelected2, levelSelected3, levelSelected4;

	// The name of the selected level
	private string levelSelected;

	// Called when the script instance is being loaded.
	private void Awake ()
	{
		// The balance is shown once here; changes elsewhere show only after this scene reloads.
		points        = PlayerPrefs.GetInt(    "points", 0 );
		pointsValue.text = points.ToString();

		// Fetching the stored level from memory to highlighted the selected level
		levelSelected = PlayerPrefs.GetString( "level-prefs", "Level0Screen" );

		// Every marker is reset to its plain number first, so only the stored level gets its "L"
		// prefix; an unknown stored name leaves all four plain.
		levelSelected1.text = "1"; levelSelected2.text = "2"; levelSelected3.text = "3"; levelSelected4.text = "4";
		if( levelSelected == "Level0Screen" ) {
			levelSelected1.text = "L1";
		}
		else if ( levelSelected == "Level1Screen" ) {
			levelSelected2.text = "L2";
		}
		else if ( levelSelected == "Level2Screen" ) {
			levelSelected3.text = "L3";
		}
		else if ( levelSelected == "PlayerScreen" ) {
			levelSelected4.text = "L4";
		}

		// Label texts on buttons 2 to 4 are always blanked.
		level2.text = string.Empty; level3.text = string.Empty; level4.text = string.Empty;
	}
	
	// Hides the popup and load the Levels screen back
	private void HideBuyLevelPopUp( string level )
	{
		buyLevelPopUp.SetActive( false );
		// Reloading reruns Awake, which redraws the new balance and the markers.
		SceneManager.LoadScene( "LevelsScreen" );
	}
	
	/// <summary>
	/// This function deducts the price of the level selected by user to buy and stores it as owned.
	/// </summary>
	public void BuyLevel() 
	{
		// Checks the current selected level by the player to buy
		string level    = PlayerPrefs.GetString( "buyLevel-prefs", "level1" );
		// Prices are fixed per key: level1 costs 1000, level2 1500, level3 2000; the balance drops
		// by that amount.
		int points = PlayerPrefs.GetInt(    "points", 0 );
		// Any other key matches no branch, so nothing is bought and the popup stays open.
		if( level == "level1" ) {
			PlayerPrefs.SetInt(    "points",        points - 1000 ); 				// Reduce points
			PlayerPrefs.SetString( "level1-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyLevelPopUp( level );
		} else if( level == "level2" ) {
			PlayerPrefs.SetInt(    "points",        points - 1500 ); 				// Reduce points
			PlayerPrefs.SetString( "level2-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyLevelPopUp( level );
		} else if( level == "level3" ) {
			PlayerPrefs.SetInt(    "points",        points - 2000 ); 				// Reduce points
			PlayerPrefs.SetString( "level3-owned-prefs", "yes" );   			    // Stores the owned information
			HideBuyLevelPopUp( level );
		}
	}

	/// <summary>
	/// Called when the player clicks on a level button on Levels Screen.
	/// </summary>
	public void LevelSelection( string level )
	{
		// Level1Screen, Level2Screen and PlayerScreen are level1 to level3: until owned, they open the
		// buy popup when the points cover the price that BuyLevel charges, else the not enough points popup.
		int locked = System.Array.IndexOf( new[] { "Level1Screen", "Level2Screen", "PlayerScreen" }, level ) + 1;
		if ( locked > 0 && PlayerPrefs.GetString( "level" + locked + "-owned-prefs", "no" ) != "yes" ) {
			PlayerPrefs.SetString( "buyLevel-prefs", "level" + locked );
			( points >= 500 + locked * 500 ? buyLevelPopUp : notEnoughPointsPopup ).SetActive( true );
			return;
		}
		// Only these four scene names are saved, the last three once owned; any other name is ignored
		// and leaves the stored level and markers as they were.
		if ( level == "Level0Screen" ) {
			PlayerPrefs.SetString( "level-prefs", level );
			levelSelected1.text = "L1"; levelSelected2.text = "2"; levelSelected3.text = "3"; levelSelected4.text = "4";
		}
		else if ( level == "Level1Screen" ) {
			PlayerPrefs.SetString( "level-prefs", level );
			levelSelected1.text = "1"; levelSelected2.text = "L2"; levelSelected3.text = "3"; levelSelected4.text = "4";
		}
		else if ( level == "Level2Screen" ) {
			PlayerPrefs.SetString( "level-prefs", level );
			levelSelected1.text = "1"; levelSelected2.text = "2"; levelSelected3.text = "L3"; levelSelected4.text = "4";
		}
		else if ( level == "PlayerScreen" ) {
			PlayerPrefs.SetString( "level-prefs", level );
			levelSelected1.text = "1"; levelSelected2.text = "2"; levelSelected3.text = "3"; levelSelected4.text = "L4";
		}
	}
	
	/// <summary>
	/// Called when the player clicks on Play button on Levels Screen.
	/// </summary>
	public void Play()
	{
		int total = PlayerPrefs.GetInt( "totalAttempts", 0 );
		if ( total >= 100 && total < 2000 ) {
			PlayerPrefs.SetInt(   "totalAttempts", 0 );
		}
		PlayerPrefs.SetInt(    "attempts",    0 );
		PlayerPrefs.SetInt(    "videoTime", System.DateTime.Now.Minute );
		PlayerPrefs.SetString( "isGameOver", "no" );
		// Read at click time rather than cached, so a choice made with LevelSelection on this
		// screen is the one loaded.
		SceneManager.LoadScene( PlayerPrefs.GetString( "level-prefs", "Level0Screen" ) );
	}

	/// <summary>
	/// Called when the player clicks on Home button on Levels Screen.
	/// </summary>
	public void Home()
	{
		SceneManager.LoadScene( "HomeScreen" );
	}
	
	/// <summary>
	/// Called when the player clicks on the close button on the Not Enough Points popup
	/// </summary>
	public void CloseNotEnoughPointsPopup() 
	{
		notEnoughPointsPopup.SetActive( false );
	}
	
	/// <summary>
	/// Called when the player clicks on the close button on the Buy Level popup
	/// </summary>
	public void CloseBuyLevelPopUp() 
	{
		buyLevelPopUp.SetActive( false );
	}

	private void Update()
	{
		// Escape, which the Android back key also sends, quits the app.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

}

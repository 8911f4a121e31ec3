/*
 * Plays runs to their end and checks which screen follows a death: the dead screen's one-second
 * wait, the one-minute rule read from the stored start minute, the game over screen with its ad,
 * and the buttons and popups of both screens. Most deaths go through DieAfter, which rewrites
 * videoTime so the run seems to have started the given minutes before the clock's current minute.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The player dead and game over screens.
/// </summary>
public class EndTests : GameTest
{
	[Fact]
	public void DeadWithinAMinuteStartsTheNextAttempt()
	{
		Run( "click Play" );
		PlayerPrefs.SetInt( "totalAttempts", 5 );
		// Play stored the current minute, so this death falls within the minute; 0.9 s is one
		// tenth short of the second the dead screen waits.
		Run( "hit Enemy", "wait 0.9" );
		Assert.Equal( "PlayerDeadScreen", engine.scene );
		// The last tenth completes the second, so the next attempt loads with its counter at 1 and
		// totalAttempts goes from 5 to 6.
		Assert.Contains( "apAttemptsValue: 1", Run( "wait 0.1" ) );
		Assert.Equal( "Level0Screen", engine.scene );
		Assert.Equal( 6, PlayerPrefs.GetInt( "totalAttempts", 0 ) );
		Assert.Contains( "apAttemptsValue: 2", DieAfter( 1 ) );
	}

	[Fact]
	public void DeadLaterEndsTheGameWithAnAd()
	{
		Run( "click Play" );
		// Two minutes back is past the limit, so this death ends the game instead of starting
		// another attempt.
		string screen = DieAfter( 2 );
		Assert.Contains( "Advertisement: interstitial shown", screen );
		Assert.Equal( "GameOverScreen", engine.scene );
		Assert.Equal( "yes", PlayerPrefs.GetString( "isGameOver", string.Empty ) );
		// A start minute past now's is in the hour before, here 59 minutes ago.
		Run( "click Play" );
		// At minute 10, DieAfter stores (10 - 59 + 60) % 60 = 11, which is greater than now's
		// minute.
		DieAfter( 59 );
		Assert.Equal( "GameOverScreen", engine.scene );
	}

	[Fact]
	public void DeadScreenButtons()
	{
		PlayerPrefs.SetString( "yourName-prefs", "Bo" );
		PlayerPrefs.SetString( "level-prefs", "Level2Screen" );
		Assert.Contains( "yourName: Bo", Run( "click Play", "hit Enemy" ) );
		PlayerPrefs.SetInt( "attempts", 4 );
		// An unqualified click reaches the first script, in scene order, that declares Play
		// itself; here it zeroes attempts and opens the stored level.
		Assert.Contains( "apAttemptsValue: 0", Run( "click Play" ) );
		Assert.Equal( "Level2Screen", engine.scene );
		Run( "hit Enemy", "click PlayersShop" );
		Assert.Equal( "ShopScreen", engine.scene );
		Run( "click Play", "hit Enemy", "click ButtonsControllerForPlayerLevel1.Home" );
		Assert.Equal( "HomeScreen", engine.scene );
		Run( "click Play", "hit Enemy" );
		// The Play above zeroed attempts, so they are set again to show that the practice button
		// keeps them.
		PlayerPrefs.SetInt( "attempts", 4 );
		Assert.Contains( "apAttemptsValue: 4", Run( "click ButtonsControllerForPlayerPratice.Play" ) );
		Assert.Equal( "Level0Screen", engine.scene );
		Run( "hit Enemy", "click ButtonsControllerForPlayerPratice.Home" );
		Assert.Equal( "HomeScreen", engine.scene );
	}

	[Fact]
	public void GameOverShowsTheRunAndItsButtons()
	{
		PlayerPrefs.SetString( "yourName-prefs", "Bo" );
		// Both points count, then the death falls inside the minute, so the wait starts attempt 1;
		// the two points become the high score and the point total that the game over screen
		// shows.
		Run( "click Play", "hit Point", "hit Point", "hit Enemy", "wait 1" );
		string screen = DieAfter( 2 );
		Assert.Contains( "yourNameValue: Bo", screen );
		Assert.Contains( "gopAttemptsValue: 1", screen );
		Assert.Contains( "gopHighScoreValue: 2", screen );
		Assert.Contains( "gopPointsValue: 2", screen );
		Assert.Contains( "Application: quit", Run( "back" ) );
		Run( "click PlayersShop" );
		Assert.Equal( "ShopScreen", engine.scene );
		Run( "click Play" );
		DieAfter( 2 );
		Run( "click Home" );
		Assert.Equal( "HomeScreen", engine.scene );
		Run( "click Play" );
		DieAfter( 2 );
		// Play on the game over screen starts a fresh run at attempt 0.
		Assert.Contains( "apAttemptsValue: 0", Run( "click Play" ) );
	}

	[Fact]
	public void ShareOpensALinkWithTheHighScore()
	{
		PlayerPrefs.SetInt( "highScore", 7 );
		string link = "Application: open https://twitter.com/intent/tweet?text=My%20high%20score%20is%207";
		Run( "click Play", "hit Enemy" );
		// Both dead-screen button scripts declare Share, so each is reached by naming its class.
		Assert.Contains( link, Run( "click ButtonsControllerForPlayerLevel1.Share" ) );
		Assert.Contains( link, Run( "click ButtonsControllerForPlayerPratice.Share" ) );
		Run( "click Play" );
		DieAfter( 2 );
		Assert.Contains( link, Run( "click Share" ) );
	}

	[Theory]
	[InlineData( 59, false )]
	[InlineData( 60, true )]
	[InlineData( 1000, true )]
	[InlineData( 1001, false )]
	public void RatePopupShowsFor60To1000TotalAttempts( int totalAttempts, bool shown )
	{
		Run( "click Play" );
		// Set after Play, which zeroes totals from 100 to 1999 and would otherwise clear the 1000
		// case.
		PlayerPrefs.SetInt( "totalAttempts", totalAttempts );
		Assert.Equal( shown, DieAfter( 2 ).Contains( "shown: rateUsPopup" ) );
	}
}

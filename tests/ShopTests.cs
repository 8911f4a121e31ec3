/*
 * Drives ShopScreen: the points and name labels, choosing, buying and selecting wheels, saving the
 * name, and rewarded videos with their daily limit and skipped result. Ad results come from
 * Advertisement.result, which each test starts as Finished.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The shop, the name and the rewarded video.
/// </summary>
public class ShopTests : GameTest
{
	[Fact]
	public void ShopShowsPointsAndNameAndSelectsAWheel()
	{
		PlayerPrefs.SetInt( "points", 42 );
		string screen = Run( "click PlayersShop" );
		Assert.Contains( "pointsValue: 42", screen );
		Assert.Contains( "yourName: Your Name", screen );
		// wheel1 needs no purchase, so selecting it stores it at once.
		Run( "click SelectPlayer wheel1" );
		Assert.Equal( "wheel1", PlayerPrefs.GetString( "player-prefs", string.Empty ) );
		Run( "click PlayersShop", "click Play" );
		// With no stored level, Play opens Level0Screen.
		Assert.Equal( "Level0Screen", engine.scene );
		Run( "click PlayersShop", "click Home" );
		Assert.Equal( "HomeScreen", engine.scene );
	}

	[Fact]
	public void LockedWheelIsBoughtThenSelected()
	{
		PlayerPrefs.SetInt( "points", 3500 );
		// 3500 points fall short for wheel8 but cover wheel7.
		Assert.Contains( "shown: notEnoughPointsPopup", Run( "click PlayersShop", "click SelectPlayer wheel8" ) );
		Assert.DoesNotContain( "shown:", Run( "click CloseNotEnoughPointsPopup" ) );
		Assert.Contains( "shown: buyPlayerPopUp", Run( "click SelectPlayer wheel7" ) );
		Assert.DoesNotContain( "shown:", Run( "click CloseBuyPlayerPopUp" ) );
		// Closing the buy popup selects nothing.
		Assert.Equal( string.Empty, PlayerPrefs.GetString( "player-prefs", string.Empty ) );
		// Buying takes all 3500 points, so that is wheel7's price.
		Assert.Contains( "pointsValue: 0", Run( "click SelectPlayer wheel7", "click BuyPlayer" ) );
		Assert.Equal( "yes", PlayerPrefs.GetString( "wheel7-owned-prefs", "no" ) );
		// Once owned, wheel7 is selected with no popup, replacing wheel1.
		Assert.DoesNotContain( "shown:", Run( "click SelectPlayer wheel1", "click SelectPlayer wheel7" ) );
		Assert.Equal( "wheel7", PlayerPrefs.GetString( "player-prefs", string.Empty ) );
	}

	[Fact]
	public void SavedNameShowsOnShopDeadAndGameOverScreens()
	{
		// setYourName only changes the label; the shop's reload on the next line shows the default
		// again.
		Assert.Contains( "yourName: Ann Lee", Run( "click PlayersShop", "click setYourName Ann Lee" ) );
		Assert.Contains( "yourName: Your Name", Run( "click PlayersShop" ) );
		// saveYourName stores the name, which the later screens read back.
		Run( "click saveYourName Bo" );
		Assert.Contains( "yourName: Bo", Run( "click PlayersShop" ) );
		Assert.Contains( "yourName: Bo", Run( "click Play", "hit Enemy" ) );
		// A start 30 minutes back ends the game, so the name shows on the game over screen; both
		// outputs are joined because each Run clears what was printed before.
		Assert.Contains( "yourNameValue: Bo", Run( "click Play" ) + DieAfter( 30 ) );
	}

	[Fact]
	public void VideoGrantsThreeViewsADayOf100Points()
	{
		Assert.Contains( "shown: watchVideoPopup", Run( "click PlayersShop", "click WatchVideo" ) );
		Assert.DoesNotContain( "shown:", Run( "click CloseWatchVideoPopup" ) );
		// Each finished video adds 100 points, up to three a day.
		Assert.Contains( "Advertisement: rewardedVideo shown", Run( "click Video", "click Video", "click Video" ) );
		Assert.Equal( 300, PlayerPrefs.GetInt( "points", 0 ) );
		string screen = Run( "click Video" );
		// The fourth view shows no ad and adds nothing.
		Assert.DoesNotContain( "Advertisement", screen );
		Assert.Contains( "shown: noVideoPopup", screen );
		Assert.Contains( "pointsValue: 300", screen );
		Assert.DoesNotContain( "shown:", Run( "click CloseNoVideoPopup" ) );
	}

	[Fact]
	public void VideoViewsCountPerDay()
	{
		string yesterday = DateTime.Now.AddDays( -1 ).ToShortDateString();
		Run( "click PlayersShop", "click Video", "click Video" );
		// The day is kept as the short date string, and the daily count starts over when it
		// differs from today's.
		Assert.Equal( DateTime.Now.ToShortDateString(), PlayerPrefs.GetString( "current_date", string.Empty ) );
		// Those two views were yesterday's: three more today, then no more.
		PlayerPrefs.SetString( "current_date", yesterday );
		Run( "click Video", "click Video", "click Video" );
		Assert.Equal( 500, PlayerPrefs.GetInt( "points", 0 ) );
		Assert.Contains( "shown: noVideoPopup", Run( "click Video" ) );
		// The limit was hit two days ago.
		PlayerPrefs.SetString( "current_date", yesterday );
		Run( "click Video" );
		Assert.Equal( 600, PlayerPrefs.GetInt( "points", 0 ) );
	}

	[Fact]
	public void SkippedVideoGrantsNothing()
	{
		Advertisement.result = ShowResult.Skipped;
		// A skipped result is only logged and adds no points.
		Assert.Contains( "Debug: The ad was skipped", Run( "click PlayersShop", "click Video" ) );
		Assert.Equal( 0, PlayerPrefs.GetInt( "points", 0 ) );
	}
}

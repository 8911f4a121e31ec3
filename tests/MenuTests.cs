/*
 * Checks what Home and Levels do to the stored state, which screen each button opens, and that
 * back quits from each screen reached. Each test starts from empty PlayerPrefs on HomeScreen, so
 * the values a test needs are set before the clicks that read them.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Home, Levels and the back key.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void PlayStartsARunOnTheStoredLevel()
	{
		PlayerPrefs.SetInt( "attempts", 7 );
		PlayerPrefs.SetString( "isGameOver", "yes" );
		PlayerPrefs.SetString( "level-prefs", "Level2Screen" );
		// Play ignores the stale values set above and starts a fresh run on the stored level.
		Run( "click Play" );
		Assert.Equal( "Level2Screen", engine.scene );
		Assert.Equal( 0, PlayerPrefs.GetInt( "attempts", -1 ) );
		Assert.Equal( DateTime.Now.Minute, PlayerPrefs.GetInt( "videoTime", -1 ) );
		Assert.Equal( "no", PlayerPrefs.GetString( "isGameOver", string.Empty ) );
	}

	/// <summary>
	/// Both bounds are tried: 99 and 2000 stay, while 100 and 1999 are the first and last values
	/// cleared.
	/// </summary>
	[Theory]
	[InlineData( 99, 99 )]
	[InlineData( 100, 0 )]
	[InlineData( 1999, 0 )]
	[InlineData( 2000, 2000 )]
	public void PlayResetsTotalAttemptsFrom100To1999( int before, int after )
	{
		PlayerPrefs.SetInt( "totalAttempts", before );
		Run( "click Play" );
		Assert.Equal( after, PlayerPrefs.GetInt( "totalAttempts", -1 ) );
	}

	[Fact]
	public void HomeOpensShopLevelsPracticeAndRateUs()
	{
		Assert.Contains( "shown: rateUsPopup", Run( "click RateUsPopup" ) );
		Run( "click PlayersShop" );
		Assert.Equal( "ShopScreen", engine.scene );
		Run( "click Home", "click LevelsScreen" );
		Assert.Equal( "LevelsScreen", engine.scene );
		PlayerPrefs.SetInt( "attempts", 5 );
		PlayerPrefs.SetString( "level-prefs", "Level1Screen" );
		// PracticeScreen keeps the five attempts and opens Level0Screen even though Level1Screen
		// is stored.
		Assert.Contains( "apAttemptsValue: 5", Run( "click Home", "click PracticeScreen" ) );
		Assert.Equal( "Level0Screen", engine.scene );
	}

	[Fact]
	public void LevelsShowPointsAndMarkTheSelectedLevel()
	{
		PlayerPrefs.SetInt( "points", 42 );
		PlayerPrefs.SetString( "level-prefs", "Level2Screen" );
		string screen = Run( "click LevelsScreen" );
		Assert.Contains( "pointsValue: 42", screen );
		// Level2Screen is the third level, so its marker reads L3; choosing Level0Screen moves the
		// L to marker 1 and leaves marker 3 as a plain number.
		Assert.Contains( "levelSelected3: L3", screen );
		screen = Run( "click LevelSelection Level0Screen" );
		Assert.Contains( "levelSelected1: L1", screen );
		Assert.Contains( "levelSelected3: 3", screen );
		Run( "click Play" );
		Assert.Equal( "Level0Screen", engine.scene );
		Run( "click Home", "click LevelsScreen", "click Home" );
		Assert.Equal( "HomeScreen", engine.scene );
	}

	[Fact]
	public void LockedLevelIsBoughtThenSelected()
	{
		PlayerPrefs.SetInt( "points", 1500 );
		// 1500 points fall short for PlayerScreen but cover Level2Screen, whose buy popup opens
		// instead.
		Assert.Contains( "shown: notEnoughPointsPopup", Run( "click LevelsScreen", "click LevelSelection PlayerScreen" ) );
		Assert.DoesNotContain( "shown:", Run( "click CloseNotEnoughPointsPopup" ) );
		Assert.Contains( "shown: buyLevelPopUp", Run( "click LevelSelection Level2Screen" ) );
		Assert.DoesNotContain( "shown:", Run( "click CloseBuyLevelPopUp" ) );
		// Closing the buy popup stores nothing, so the default comes back.
		Assert.Equal( "Level0Screen", PlayerPrefs.GetString( "level-prefs", "Level0Screen" ) );
		// Buying takes all 1500 points, so that is the level's price.
		Assert.Contains( "pointsValue: 0", Run( "click LevelSelection Level2Screen", "click BuyLevel" ) );
		Assert.Equal( "yes", PlayerPrefs.GetString( "level2-owned-prefs", "no" ) );
		Assert.Contains( "levelSelected3: L3", Run( "click LevelSelection Level2Screen" ) );
		Assert.Equal( "Level2Screen", PlayerPrefs.GetString( "level-prefs", string.Empty ) );
	}

	[Theory]
	[InlineData( "wait 0" )]
	[InlineData( "click LevelsScreen" )]
	[InlineData( "click PlayersShop" )]
	[InlineData( "click Play" )]
	[InlineData( "click Play", "hit Enemy" )]
	public void BackQuitsFromEveryScreen( params string[] commands )
	{
		Run( commands );
		Assert.Contains( "Application: quit", Run( "back" ) );
		Assert.True( Application.quit );
	}
}

/*
 * Plays a level run frame by frame: the attempt popup's timer, jumping from the ground, points and
 * high score, the two ways to die, and the level's buttons.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// A run on a level screen.
/// </summary>
public class RunTests : GameTest
{
	[Fact]
	public void AttemptPopupHidesAfterTwoSeconds()
	{
		string screen = Run( "click Play" );
		Assert.Contains( "shown: attemptPopup", screen );
		Assert.Contains( "apAttemptsValue: 0", screen );
		// The popup hides once two seconds have passed: at 1.9 it is still shown, and the next
		// tenth hides it.
		Assert.Contains( "shown: attemptPopup", Run( "wait 1.9" ) );
		Assert.DoesNotContain( "shown: attemptPopup", Run( "wait 0.1" ) );
	}

	[Fact]
	public void TouchJumpsOnlyOnTheGround()
	{
		// At y 5 the grounder sits at 4.5, far above the ground's top edge at -0.5, so the 0.2
		// radius finds nothing.
		Run( "click Play", "move 0 5" );
		Assert.Contains( "velocity (0, 0)", Run( "touch" ) );
		// At y 0 the grounder is at -0.5, right on that edge, so the touch sets the upward
		// velocity to 20.
		Assert.Contains( "velocity (0, 20)", Run( "move 0 0", "touch" ) );
	}

	[Fact]
	public void NoJumpOnceTheGameIsOver()
	{
		PlayerPrefs.SetString( "isGameOver", "yes" );
		// PracticeScreen, unlike Play, leaves the game-over flag set.
		Run( "click PracticeScreen" );
		Assert.Contains( "velocity (0, 0)", Run( "touch" ) );
	}

	[Fact]
	public void PointAddsScorePointsAndHighScore()
	{
		PlayerPrefs.SetInt( "highScore", 1 );
		PlayerPrefs.SetInt( "points", 10 );
		string screen = Run( "click Play", "hit Point" );
		Assert.Contains( "scoreValue: 1", screen );
		Assert.Contains( "pointsValue: 11", screen );
		// The first point only ties the stored high score of 1, so it stays.
		Assert.Equal( 1, PlayerPrefs.GetInt( "highScore", 0 ) );
		Run( "hit Point" );
		Assert.Equal( 2, PlayerPrefs.GetInt( "highScore", 0 ) );
		Assert.Equal( 12, PlayerPrefs.GetInt( "points", 0 ) );
	}

	[Fact]
	public void EnemyOrFallingBehindKills()
	{
		Run( "click Play", "hit Enemy" );
		Assert.Equal( "PlayerDeadScreen", engine.scene );
		Run( "click Play", "move -10 0" );
		Assert.Equal( "Level0Screen", engine.scene );
		// The limit for falling behind lies between x -10 and -10.5.
		Run( "move -10.5 0" );
		Assert.Equal( "PlayerDeadScreen", engine.scene );
	}

	[Fact]
	public void GameButtonsRestartShopHomeAndShowRewardedAd()
	{
		PlayerPrefs.SetInt( "points", 10 );
		Assert.Contains( "Advertisement: rewardedVideo shown", Run( "click Play", "click ShowRewardedAd" ) );
		// A finished rewarded ad on a level screen adds no points.
		Assert.Equal( 10, PlayerPrefs.GetInt( "points", 0 ) );
		PlayerPrefs.SetInt( "attempts", 3 );
		Assert.Contains( "apAttemptsValue: 0", Run( "click Play" ) );
		Run( "click PlayersShop" );
		Assert.Equal( "ShopScreen", engine.scene );
		Run( "click Play", "click Home" );
		Assert.Equal( "HomeScreen", engine.scene );
	}
}

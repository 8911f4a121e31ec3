using UnityEngine;
/// <summary>
/// This script is used call the controll to determine the next destination which can be either game over screen or game run
/// based on the attempts completed by the player.
/// </summary>
public class GameControllerForPlayerDead : MonoBehaviour
{
	// The Gameplay controller which controls the display of score and the gameplay
	private GameControllerForPlayer gameController;

	// Use this for initialization
	private void Start()
	{
		// Needs GameControllerForPlayer on the same GameObject.
		gameController = gameObject.GetComponent<GameControllerForPlayer>();
		// Waits 1 second before deciding; the call is by name, so renaming GameOver breaks it.
		Invoke( "GameOver", 1f );
	}
	
	/// <summary>
	/// This function calls the function of game play controller to decide the next destination.
	/// </summary>
	private void GameOver()
	{
		gameController.GameOver();
	}
}

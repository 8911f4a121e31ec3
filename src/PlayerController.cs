using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This script is used for player's various player's actions, it also handles the collision with either obstacle or point unit.
/// </summary>
public class PlayerController : MonoBehaviour {
    
    // Use to determine the bool value inspecting which player will move up and down 
    public bool          isGrounded;
    
    // Use to determine where player is currently
    public Transform     grounder;

    // Use to determine the radius of player
    public float         rad;

    // Use to determine the layer of player
    public LayerMask     ground;
    
    // Use to determine the gravity load on the player
    private Rigidbody2D  rd2d;
    
    // Use to determine the attempt which player is currently on
    private GameControllerForPlayer gameController;
    
    // Use to determine the force which is used to move player up
    public int           jumpForce = 20;

    // Use to store the sound of rocket which is used when player moving up
    public AudioClip     playerMoveClip;

    // Use to store the AudioSource component reference of Main Camera which is used to attach the sound of rocket to play
    public AudioSource   playerMoveSource;
    
    // Use to store the sound of explosion which is used when player hit the obstacle
    public AudioClip     playerDieClip;

    // Use to store the AudioSource component reference of Main Camera which is used to attach the sound of explosion to play
    public AudioSource   playerDieSource;
    
    // Use to store the Particle effect component reference of rocket when it is moving
    public GameObject    particleEffectPlayerMoving;

    // Use to store the Particle effect component reference of rocket when it hits obstacle
    public GameObject    particleEffectPlayerDead;

    // Use this for initialization
    void Start () 
    {
        // Rigidbody2D and GameControllerForPlayer must sit on this GameObject.
        rd2d = GetComponent <Rigidbody2D>();
        gameController = gameObject.GetComponent<GameControllerForPlayer>();
        // Runs on every scene load, so each attempt shows its number.
        gameController.AttemptsPopup();
        playerDieSource.clip = playerDieClip;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // The update is started when game is not over yet, so sound could be played major and so that use could used the control
		if( PlayerPrefs.GetString( "isGameOver", "no" ) == "no" ) 
		{
	              // That particular control point to which player is halted right now
	        isGrounded = Physics2D.OverlapCircle( grounder.transform.position, rad, ground );
	
	              // If player's x-axis position is very first, loads the PlayerDeadScreen which handles the attempts completion anmation
	        if ( rd2d.transform.position.x < -10 ) 
	            SceneManager.LoadScene( "PlayerDeadScreen" );
	
	              // Implemented the control to player moving up
	        if ( Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began && isGrounded )
	            rd2d.velocity = new Vector2(0, jumpForce);
		}
	}

    /// <summary>
	/// This function handles the collision with the either obstacle or point unit.
	/// on the collision with obstacle, it loads the PlayerDeadScreen Screen and on the collision with Point Unit, score gets added on Game Screen
	/// </summary>
    void OnTriggerEnter2D( Collider2D collision ) 
    {
        // Tags must match the scene's "Enemy" and "Point" tags exactly; other triggers are
        // ignored.
        if ( collision.tag == "Enemy" ) { 
            SceneManager.LoadScene( "PlayerDeadScreen" );
        } else if ( collision.tag == "Point" ) {
            gameController.SetScore();
        }
    }
}

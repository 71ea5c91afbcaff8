using UnityEngine;

/// <summary>
/// The player's script, on each horse prefab "Player1".."Player6". The horse runs forward along +z,
/// tilt steers it across the three lanes, a swipe up jumps, coins are counted as it touches them
/// and an obstacle stops the run.
/// </summary>
public class PlyerMStright : MonoBehaviour {

	public static PlyerMStright mee;
	public static PlyerMStright playerStraight;
	public static bool magnetEnabled;
	// The saved keys, read from keysNumber at start.
	public static int totalKeysNSR;

	public bool isGround = true;
	// Units a second along z; LoopTrackCs adds one for every section it moves.
	public float PlayerVelocity = 100;
	public Animator anim;
	public float steerSpeed = 30;
	public float jumpHeight = 8;
	public float jumpTime = 0.8f;

	private bool running;
	private float groundY;
	private float jumpStart;
	private Vector2 pressPos;

	void Start () {
		mee = this;
		playerStraight = this;
		magnetEnabled = false;
		anim = GetComponent<Animator>();
		totalKeysNSR = PlayerPrefs.GetInt(GameEnums.keysNumber);
		groundY = transform.position.y;
		running = true;
		runAndJumpSound.mee.startJumpSou();
	}
	
	void Update () {
		// A swipe up is a press, then a release higher up. The press counts even while stopped, so
		// that a tap on Save me is no swipe.
		if (Input.GetMouseButtonDown(0))
			pressPos = Input.mousePosition;
		if (!running)
			return;
		
		// Tilt steers between the outer lanes, x from -10 to 10 (LoopTrackCs.coinPos).
		float x = Mathf.Clamp(transform.position.x + Input.acceleration.x * steerSpeed * Time.deltaTime, -10, 10);
		float y = transform.position.y;
		
		// It jumps only from the ground.
		if (Input.GetMouseButtonUp(0) && Input.mousePosition.y > pressPos.y && isGround)
		{
			isGround = false;
			jumpStart = Time.time;
			runAndJumpSound.mee.jumpSoundNew();
		}
		
		// Up and back down along a parabola, on the ground again after jumpTime.
		if (!isGround)
		{
			float t = (Time.time - jumpStart) / jumpTime;
			isGround = t >= 1;
			y = isGround ? groundY : groundY + 4 * jumpHeight * t * (1 - t);
		}
		transform.position = new Vector3(x, y, transform.position.z + PlayerVelocity * Time.deltaTime);
	}

	void OnTriggerEnter (Collider other) {
		if (!running)
			return;
		
		// With the magnet on, cointRotation counts the coins itself, so its flying clone is not
		// counted again here.
		if (other.GetComponent<cointRotation>() && !magnetEnabled)
		{
			Gui_PlayArea.gui.Coins++;
			other.gameObject.SetActive(false);
		}
		
		Transform group = other.transform.parent;
		if (group && System.Array.IndexOf(LoopTrackCs.mee.ObstacleSet, group.gameObject) >= 0)
		{
			crash();
		}
	}

	/// <summary>
	/// The run stops; the try-again panel comes up, with the save-me panel while keys are left.
	/// </summary>
	void crash () {
		running = false;
		runAndJumpSound.mee.nullAudioJump();
		runAndJumpSound.mee.cancleInvokeRunning();
		
		LoopTrackCs.mee.pauseButton.gameObject.SetActive(false);
		LoopTrackCs.mee.TryAgainGUI.SetActive(true);
		if (totalKeysNSR > 0)
			LoopTrackCs.mee.saveMeGUI.SetActive(true);
		LoopTrackCs.mee.tryAgainSoun();
	}

	/// <summary>
	/// Save me: back on the ground in its lane, running again.
	/// </summary>
	public void restoreCartPos () {
		transform.position = new Vector3(Mathf.Round(transform.position.x / 10) * 10, groundY, transform.position.z);
		isGround = true;
		running = true;
	}
}

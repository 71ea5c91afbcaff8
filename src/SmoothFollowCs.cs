using UnityEngine;

/// <summary>
/// The main camera's script. It takes the spawned player as its target once it exists and follows
/// it smoothly at the offset it had then.
/// </summary>
public class SmoothFollowCs : MonoBehaviour {

	public static SmoothFollowCs mee;
	public Transform target;
	// How far the target has run along z since it was taken.
	public float distanceTraveled;
	public float smooth = 5;

	private Vector3 offset;
	private Quaternion firstRotation;
	private float startZ;

	void Start () {
		mee = this;
		firstRotation = transform.rotation;
	}
	
	void Update () {
		if (!target)
		{
			if (!LoopTrackCs.looptrackCs || !LoopTrackCs.looptrackCs.Player)
				return;
			target = LoopTrackCs.looptrackCs.Player;
			offset = transform.position - target.position;
			startZ = target.position.z;
		}
		distanceTraveled = target.position.z - startZ;
		transform.position = Vector3.Lerp(transform.position, target.position + offset, smooth * Time.deltaTime);
	}

	/// <summary>
	/// Puts the camera back at once at its first offset and rotation behind the target.
	/// </summary>
	public void firstLightAngle () {
		transform.position = target.position + offset;
		transform.rotation = firstRotation;
	}
}

using UnityEngine;

/// <summary>
/// The key and magnet pickups' script. While checkRayCast is true, the player touching a pickup
/// takes it: a key adds one saved key, a magnet turns the coin magnet on for magnetTime seconds.
/// The pickup hides and checkRayCast stays false until LoopTrackCs places the next key or magnet.
/// </summary>
public class Booster : MonoBehaviour {

	public static bool checkRayCast = true;
	public float magnetTime = 10;

	void OnTriggerEnter (Collider other) {
		if (other.tag != "Player" || !checkRayCast)
			return;
		
		LoopTrackCs track = LoopTrackCs.mee;
		GameObject[] keys = {track.Key, track.keyTheme1, track.keyTheme2, track.keyTheme3, track.keyTheme4, track.keyTheme5};
		if (System.Array.IndexOf(keys, gameObject) >= 0)
		{
			PlyerMStright.totalKeysNSR++;
			PlayerPrefs.SetInt(GameEnums.keysNumber, PlyerMStright.totalKeysNSR);
		}
		else
		{
			PlyerMStright.magnetEnabled = true;
			CancelInvoke("magnetOff");
			Invoke("magnetOff", magnetTime);
		}
		gameObject.SetActive(false);
		checkRayCast = false;
	}

	void magnetOff () {
		PlyerMStright.magnetEnabled = false;
	}
}

using UnityEngine;

/// <summary>
/// The play area's HUD: coins collected this run, the distance in whole units and the saved keys,
/// written each frame into LoopTrackCs's texts.
/// </summary>
public class Gui_PlayArea : MonoBehaviour {

	public static Gui_PlayArea gui;
	public int Coins;

	void Start () {
		gui = this;
	}
	
	void Update () {
		LoopTrackCs.mee.coinsCollected.text = "" + Coins;
		LoopTrackCs.mee.distanceTravelled.text = "" + (int)SmoothFollowCs.mee.distanceTraveled;
		LoopTrackCs.mee.totalKeysAva.text = "" + PlyerMStright.totalKeysNSR;
	}
}

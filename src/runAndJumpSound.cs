/*
 * Swaps running and jump clips on the AudioSource, which other scripts reach through the static
 * mee set in Start. A jump clears the clip, waits 0.9 s and plays the jump clip only when
 * grounded, then resumes the looping run clip 0.2 s later.
 */
using UnityEngine;

public class runAndJumpSound : MonoBehaviour {

	public AudioClip runningClip;
	public AudioClip jumpClip;
	public static runAndJumpSound mee;
	// Use this for initialization
	void Start () {
		mee=this;
	}
	public void jumpSoundNew(){
		audio.clip=null;
		Invoke("jump1Sec", .9f);
	}
	public void jump1Sec(){
		// When not grounded, the clip stays null and no run sound is scheduled.
		if(PlyerMStright.mee.isGround){
			audio.clip=jumpClip;
			audio.Play();
			audio.loop=false;
			Invoke("runningSoundNew", .2f);
		}
	}
	/// <summary>
	/// Stops a pending return to the run clip, such as one within 0.2 s of a jump.
	/// </summary>
	public void cancleInvokeRunning(){
		CancelInvoke("runningSoundNew");
	}
	public void startJumpSou(){
		audio.clip=runningClip;

		audio.Play();
		audio.loop=true;
	}
	public void runningSoundNew(){
		audio.clip=runningClip;
		audio.Play();
		audio.loop=true;
	}
	public void nullAudioJump(){
		audio.clip=null;
	}
	// Update is called once per frame
	void Update () {
	
	}
}

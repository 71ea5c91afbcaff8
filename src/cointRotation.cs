/*
 * Spins a coin each frame and, while the magnet flag is on, collects it within 65 units of the
 * player: it adds one to the play-area coin count, deactivates itself and sends a single clone
 * easing to the player. The player transform is found only two seconds after Start by the wait
 * coroutine, so nothing is collected before then. Touching the player trigger puts the coin back
 * at its starting local position.
 */
using UnityEngine;
using System.Collections;

public class cointRotation : MonoBehaviour {
	
	public static cointRotation mee;
	/// <summary>
	/// Each coin's Start overwrites this, so restoreCoinPos moves a coin to the last-started coin's
	/// position.
	/// </summary>
	public static Vector3 myCoinPos;
	private float rotVal;
	
	private Transform player;
	private float range;
	private Vector3 oldPos ;
	private  int magDelay;
	private bool cloneSent;
	private GameObject clone;
	
	public AudioClip ac;

	// Use this for initialization
	void Start () {
		
		StartCoroutine(wait("start"));
		rotVal = Random.Range(1.2f,3);
		oldPos = transform.localPosition;
		myCoinPos = new Vector3 (transform.position.x ,transform.position.y , transform.position.z);
		mee = this;
		
		}
	
	public void restoreCoinPos()
	{
		
		transform.position = myCoinPos;
		Debug.Log("this is coin position...........");
	}
	
	void removeTheCoin()
	{
		
		Destroy(clone);
	}
	// Update is called once per frame
	void Update () {
		
		transform.Rotate(rotVal,0,0);
		
		if (PlyerMStright.magnetEnabled)
		{
			if(player)
			{
				range = Vector3.Distance(player.position,transform.position);
				
				if(range < 65)
				{
					if(gameObject.activeInHierarchy)
					{
						Gui_PlayArea.gui.Coins ++;
					}
					gameObject.SetActive(false);	
					
	
	
					
					// cloneSent is never cleared here, so each coin spawns one flying clone.
					if(!cloneSent)
					{
						 clone = Instantiate(gameObject, transform.position, transform.rotation) as GameObject;	
						clone.SetActive(true);	
					
						cloneSent = true;
						
								iTween.MoveTo(clone.gameObject, iTween.Hash("x",player.position.x,"y",player.position.y , "z",player.position.z, "time", 0.5f, "easetype", "easeOutQuint"));
						// Matches the 0.5 second tween, so the clone is destroyed as it arrives.
						Invoke("removeTheCoin",.5f);
					}
					
					
				}
			}
		}
	}
	
	void OnEnabled(){
	}
	
	void OnTriggerEnter(Collider other){
		
	
		if(other.tag=="Player")
		{
			transform.localPosition = oldPos;
		}
	}
	
	IEnumerator wait( string str) {
		yield return new WaitForSeconds (2);
		
		if(str == "start")
		{	
		
		player = SmoothFollowCs.mee.target.transform;
		}
		if(str == "resetPos")
		{
		
			Debug.Log("restor coin Pos");
			transform.position = oldPos;
		}
		if(str == "magnetDelay")
		{
		
			Debug.Log("magnetDisable");
		}
	}
	
}

/*
 * Once the player is more than 500 units past this coin group on z, each frame has an even chance
 * of reactivating every child coin, so coins behind the player keep being re-enabled.
 */
using UnityEngine;

public class coinsVisibleCheck : MonoBehaviour {
	
	private GameObject coinSet;
	private float PlayerXpos;
	private int restoreDraw;
	private bool temp;
	
	// Use this for initialization
	void Start () {
		coinSet = gameObject;
	}
	
	// Update is called once per frame
	void Update () {

		if (LoopTrackCs.looptrackCs.Player)
		{
			PlayerXpos = LoopTrackCs.looptrackCs.Player.transform.position.z - 500;

			if( PlayerXpos > transform.position.z)
			{
				restoreDraw = Random.Range(0,2);
				
				if(restoreDraw == 1)
				{
					restoreCoins();
				}	
			}
		}

		
	}
	
	void restoreCoins()
	{
		for(int i=0; i<coinSet.transform.GetChildCount(); ++i)
		{
			coinSet.transform.GetChild(i).gameObject.SetActive(true);
		}

	}
}

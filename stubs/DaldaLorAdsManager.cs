// Stand-in for the studio's ads and sharing service, not the service: nothing is shown or shared;
// a share asked for is written as one line.
using UnityEngine;

public class DaldaLorAdsManager {

	static DaldaLorAdsManager instance;

	public static DaldaLorAdsManager Instance
	{
		get
		{
			if (instance == null) instance = new DaldaLorAdsManager();
			return instance;
		}
	}

	public void Share()
	{
		Debug.Log("DaldaLorAdsManager stand-in: a share was asked for");
	}
}

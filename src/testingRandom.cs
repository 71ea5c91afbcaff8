using UnityEngine;

public class testingRandom : MonoBehaviour {
	int randomTheme;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Integer Range excludes the maximum, so this gives 0 to 4, drawn again every frame.
		randomTheme=Random.Range(0,5);
		print("randomTheme :"+randomTheme);
	}
}

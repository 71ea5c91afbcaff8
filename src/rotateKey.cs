using UnityEngine;

public class rotateKey : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns a fixed 3 degrees per frame rather than per second, so at 30 fps that is 90
		// degrees a second.
		transform.Rotate(0,3,0);
	}
}

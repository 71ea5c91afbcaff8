using UnityEngine;

public class rotateMe : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 4 degrees about Z each frame regardless of speed; 60 fps gives 240 degrees a
		// second.
		transform.Rotate(new Vector3(0,0,4));
	
	}
}

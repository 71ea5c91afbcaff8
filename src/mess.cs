using UnityEngine;

/// <summary>
/// Both Start and Update are empty, so attaching this component changes nothing.
/// </summary>
public class mess : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

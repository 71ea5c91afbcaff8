/*
 * Sizes the mute button and loads the Menu scene when a click raycasts onto a collider named Home.
 */
using UnityEngine;

public class settings : MonoBehaviour {
	
	private GUITexture audioBtn;
	RaycastHit hit = new RaycastHit ();
	Ray ray = new Ray ();

	
	void Start ()
	{
		
		audioBtn = GameObject.Find ("mute").guiTexture;
		// Square inset of Screen.width/6 per side, e.g. 96×96 pixels at 576 width.
		audioBtn.pixelInset = new Rect (0,0, Screen.width/6f, Screen.width/6f);

	}
	
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0)){
			ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.name=="Home"){
					Application.LoadLevel("Menu");
				}
				if(hit.transform.name=="Mg"){

				}

			}
		}
				
	}
}

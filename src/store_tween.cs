/*
 * Scrolls TargetObject vertically while the pointer is held inside the Touch_tex GUITexture, and
 * loads the menu scene when a click raycasts onto a collider named Home. Each held frame steps the
 * object 0.25 units toward the side the pointer has moved from the press point. Release clamps y
 * into [-5.7, 5.5].
 */
using UnityEngine;

public class store_tween : MonoBehaviour {

	private GUITexture touch;
	private Vector2 currentPos;
	/// <summary>
	/// Vertical pixel offset of the pointer from the stored press point; only its sign is used.
	/// </summary>
	private float dragY;
	public GameObject TargetObject;


	RaycastHit hit = new RaycastHit ();
	Ray ray = new Ray ();
	
	
	

		

	// Use this for initialization
	void Start () {
		touch = GameObject.Find ("Touch_tex").guiTexture;
		// The touch area spans the full screen width and height/1.4, offset by -width/2 and
		// -height/2.5; e.g. at 1280×720 the inset is (-640, -288, 1280, about 514).
		touch.pixelInset = new Rect((-Screen.width/2), -Screen.height/2.5f, (Screen.width), (Screen.height/1.4f));
		print(TargetObject.gameObject.transform.position.y);
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			
			ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			
			
			if(Physics.Raycast(ray, out hit)){
				if(hit.transform.name=="Home"){
					Application.LoadLevel("menu");
				}
				
			}
			
		
		// The press point is stored only when a press starts inside the area, so a drag that
		// enters the area later is measured from the last stored point.
		if(touch.HitTest(Input.mousePosition))
		{
			currentPos= Input.mousePosition;
		}

		
		}

		if(Input.GetMouseButtonUp(0))
		{
			print(" :: "+TargetObject.gameObject.transform.position.y);
			if(TargetObject.gameObject.transform.position.y<-5.7f)
			{
				TargetObject.gameObject.transform.position= new Vector3(TargetObject.gameObject.transform.position.x,
				                                                        -5.7f, 
				                                                        TargetObject.gameObject.transform.position.z);
				                                                      
			}
			if(TargetObject.gameObject.transform.position.y>5.5f)
			{
				TargetObject.gameObject.transform.position= new Vector3(TargetObject.gameObject.transform.position.x,
				                                                        5.5f, 
				                                                        TargetObject.gameObject.transform.position.z);
				                                                        
				                                                      
			}
		}
		
		if(Input.GetMouseButton(0) && touch.HitTest(Input.mousePosition))
		{
			dragY=Input.mousePosition.y-currentPos.y;
			if(dragY>0)
			{
				// Steps only while below 6.5, so y can end just under 6.75; e.g. 6.4 becomes 6.65
				// and stops there until release clamps it to 5.5.
				if(TargetObject.gameObject.transform.position.y<6.5)
				{
				TargetObject.gameObject.transform.position= new Vector3(TargetObject.gameObject.transform.position.x,
				                                                        TargetObject.gameObject.transform.position.y+.25f, 
				                                                        TargetObject.gameObject.transform.position.z);
				}
			}
			if(dragY<0)
			{
				if(TargetObject.gameObject.transform.position.y>-6.5)
				{

					print(TargetObject.gameObject.transform.position.y+"  ::  "+dragY);

					TargetObject.gameObject.transform.position= new Vector3(TargetObject.gameObject.transform.position.x,
				                                                        TargetObject.gameObject.transform.position.y-.25f, 
				                                                        TargetObject.gameObject.transform.position.z);
				}
				
			}
		}
	}
}

/*
 * Runs a character selection screen: each frame it reads mouse input, glides this object toward
 * the slot of the selected card and sets the play or buy texture. A press raycasts into the scene,
 * and hits on named objects switch scenes, page the character group with iTween or pick a card
 * through the static index. A release compares press and release positions, and a mostly
 * horizontal drag moves index by one within 0 to 6. The release then shrinks and hides the
 * neighbouring cards and the last enlarged one, and doubles the card at index.
 */
using UnityEngine;

public class characterSelTween : MonoBehaviour {

	/// <summary>
	/// Static, so other scripts read the pick; since index reaches 6 and index+1 is read,
	/// MainChars, priceArray and titleArray need seven entries.
	/// </summary>
	public static int index;
	
	public Transform[] place;
	public float speed;
	public Material[] levels;

	public float FadeTime = 0.5f;
	private float scalingObj = 1.5f;
	
	public static string charSelected = string.Empty;

	private Vector2 firstPressPos; 
	private Vector2 secondPressPos; 
	private Vector2 currentSwipe;
	private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	
	GUITexture[] allChildren;
	float screenWidth,screenHight;
	public GUITexture home,bggg;
	private float increase = 1.0f;
	public GameObject playOrBuy;

	Texture2D playTexture;
	Texture2D buyTexture;
	public GameObject[] MainChars;
	public GameObject[] priceArray;
	public GameObject[] titleArray;

	private int totallevels=5;
	GUIText TotalCoins;
	/// <summary>
	/// Points at the most recently started instance.
	/// </summary>
	public static characterSelTween mee;

	public GameObject nxtButton;

	public GameObject CharGroup;

	/// <summary>
	/// Pages moved with Nxt, kept below totallevels-1, so at most 4.
	/// </summary>
	int clickCount;
	/// <summary>
	/// Card currently enlarged, so a release can reset it even when index jumped far from it.
	/// </summary>
	int shownIndex;
	void Start () {
	
		mee = this;
		index = 0;
		speed = 5;	
		playTexture = Resources.Load("PlayButton") as Texture2D;
		buyTexture = Resources.Load("BuyButton") as Texture2D;
		playOrBuy = GameObject.Find("playOrBuys").gameObject;
		playOrBuy.transform.renderer.material.mainTexture= buyTexture;
		TotalCoins = GameObject.Find("TotalCoins").guiText;
		// Scales with screen width, for example 1080 / 18 = 60.
		TotalCoins.fontSize = (Screen.width)/18;
		
		
		// Square button a tenth of the width, 108 pixels on a 1080-wide screen.
		home.pixelInset = new Rect(0,0,Screen.width/10, Screen.width/10);

		priceArray[1].SetActive(false);	
		titleArray[1].SetActive(false);	
	}


	
	// Update is called once per frame
	void Update (){
		Swipe();	
		// Covers a fraction of the remaining gap each frame, about 5/60 at 60 fps; subtracting
		// (0,0,-3) puts the target 3 units further along z than the slot.
		transform.position = Vector3.Lerp(transform.position, place[index].position - new Vector3(0,0,-3), speed * Time.deltaTime);	
	}
	
	public void checkCharacterLocks (int checkLock){
		// With 2 unlocked, cards 0 to 2 show Play and the rest show Buy.
		if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>=checkLock)
		{
			playOrBuy.transform.renderer.material.mainTexture= playTexture;
		}else
		{
			playOrBuy.transform.renderer.material.mainTexture= buyTexture;	
		}
	}
	
		public void Swipe (){
		
		    if (Input.GetMouseButtonDown(0))
			{
				
				firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit))
				{

					print(index+" hit.transform.name "+ hit.transform.name);
					print("chars"+PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars));
					
					if(hit.transform.name=="home")
						Application.LoadLevel("Menu");
				
				// Paging targets x = clickCount * -increase, for example -3 after three presses; a
				// group still at x 0 restarts from page 1.
				if(clickCount < totallevels-1 && hit.transform.name=="Nxt")
					{
						clickCount++;
						if(CharGroup.transform.position.x == 0)
						{
							clickCount = 1;
						}
						if(CharGroup.transform.position.x != -300)
						{
							iTween.MoveTo(CharGroup, iTween.Hash("x", clickCount*-increase, "time", .1f));
						}
					}

				// Page 0 targets x 0; deeper pages shift right by increase from the current x.
				if(clickCount>0 && hit.transform.name=="Prev")
				   {
						if(CharGroup.transform.position.x != 0)
					   {
					   		clickCount--;
							if(clickCount<1)
								iTween.MoveTo(CharGroup, iTween.Hash("x", clickCount*increase, "time", .1f));
							else
								iTween.MoveTo(CharGroup, iTween.Hash("x", CharGroup.transform.position.x+increase, "time", .1f));
					   }
				   }

					// Ch1 to Ch7 give index 0 to 6; the release that follows enlarges that card.
					if(hit.transform.name=="Ch1")
					{
						index = 0;
					}
					if(hit.transform.name=="Ch2")
					{
						index =1;
					}
					if(hit.transform.name=="Ch3")
					{
						index =2;
					}	
					if(hit.transform.name=="Ch4")
					{
						index =3;
					}	
					if(hit.transform.name=="Ch5")
					{
						index =4;
					}	
					if(hit.transform.name=="Ch6")
					{
						index =5;
					}	
					if(hit.transform.name=="Ch7")
					{
						index =6;
					}

					 if(hit.transform.name=="StoreButton")
						Application.LoadLevel("StorePage");
				}
				
				// Runs on every press, whether or not the ray hit anything.
				MovementControl(Input.mousePosition);

			}
			
			if (Input.GetMouseButtonUp(0))
			{
				
				secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
				
				currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				
				// After normalizing, |y| < 0.5 keeps drags within 30 degrees of horizontal; a drag
				// of (-100, 20) becomes about (-0.98, 0.2) and advances index, while a tap gives a
				// zero vector and matches neither branch.
				currentSwipe.Normalize();
				
				//right direction
				if(currentSwipe.x < 0 && (currentSwipe.y > -0.5f) && currentSwipe.y < 0.5f && (index<6)) 
				{
					index++;
				}
				
				//left direction
				if(currentSwipe.x > 0f && (currentSwipe.y > -0.5f) && currentSwipe.y < 0.5f && (index>0)) 
				{
					index--;
				}
				
				print(index + " : index");
				
				if(index > 0)
				{
					MainChars[index-1].transform.localScale = new Vector3(1,1,1);
					priceArray[index-1].SetActive(false);	
					titleArray[index-1].SetActive(false);	
				}
				
				if(index < 6)
				{
					MainChars[index+1].transform.localScale = new Vector3(1,1,1);
					priceArray[index+1].SetActive(false);	
					titleArray[index+1].SetActive(false);	
				}		
				
				// A tapped card may be far from the one doubled before, so that one is reset too.
				MainChars[shownIndex].transform.localScale = new Vector3(1,1,1);
				priceArray[shownIndex].SetActive(false);	
				titleArray[shownIndex].SetActive(false);	
				shownIndex = index;
				
				MainChars[index].transform.localScale = new Vector3(2,2,2);
				priceArray[index].SetActive(true);	
				titleArray[index].SetActive(true);	
			}
		// Runs every frame, not only on input.
		checkCharacterLocks(index);
		
	}
	
	void MovementControl(Vector2 position)
	{
		
			if(home.GetScreenRect().Contains(position))
			{
				Application.LoadLevel("Menu");
				print ("home");
			}
	}
}

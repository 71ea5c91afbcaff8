/*
 * Runs the endless track of a gameplay scene. Two track sections take turns jumping ahead of the
 * player, and each jump reshuffles that section's obstacles across three lanes and can switch the
 * visual theme, the key, power or magnet theme objects, and the key or magnet pickups. Start sizes
 * the named GUI textures against a 1280-wide layout, spawns and places the chosen character
 * prefab, gives both tracks one theme and hides the overlay menus. Update drives the section
 * leapfrog, then reads mouse press and release for the pause, try-again and save-me buttons, which
 * change Time.timeScale and AudioListener.volume or load scenes through a loading scene. State is
 * shared through static fields (looptrackCs, mee, isStart, Aj) and PlayerPrefs, and a first run
 * also plays a help animation chained through iTween completion callbacks.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public class LoopTrackCs : MonoBehaviour 
{
	//////////====== Other objects ====//////////
	public GameObject GUIobject;
	
	private GUITexture TryAgainReset, shareOnFb, tryaAgainBoard, TryAgainMore, TryAgainHome;
	
	public GameObject TryAgainGUI;	
	
	public AudioClip PlayAreaSound;
	public AudioClip tryagainSound;								// for sound effect
	/// <summary>
	/// Switches the shared AudioSource to the try-again clip and plays it once at full volume. The
	/// clip is read through mee, which Start assigns, so this must not be called before this
	/// component's Start has run.
	/// </summary>
	public void tryAgainSoun()
	{
		audio.clip = mee.tryagainSound;
		audio.Play();
		audio.volume=1;
		audio.loop = false;
	}
	
	private GUITexture pauseReset, pauseBoard, pauseMore, pauseHome, distanceBoard, cionsBoard;
	public GUITexture pauseButton;		
	
	public GameObject pauseGUI;
	
	private GUITexture saveMeBoard, saveMePlay;
	public GameObject saveMeGUI;		
	
	/// <summary>
	/// Assigned in Start from the instantiated character prefab, so any value set in the inspector
	/// is replaced.
	/// </summary>
	public Transform Player;											// reference to player
	
	/// <summary>
	/// Set in Awake, before mee is set; mee points to the same instance but is only assigned in
	/// Start.
	/// </summary>
	public static LoopTrackCs looptrackCs;
	
	public ParticleEmitter waterDrops;
	
	private float boosterplacedpos;
	
	/// <summary>
	/// Groups the objects of one track. restOfThemes indexes themes by theme number and reads
	/// entries 0 to 4, so it needs at least five. keyPlaces is indexed by randomTheme when the key
	/// is placed, so it needs an entry for every theme number that can be drawn.
	/// </summary>
	[System.Serializable]
	public class Tracks
	{
		public GameObject[] themes;
		public Transform[] boosterPlaces;
		public Transform[] keyPlaces;
	}
	
	/// <summary>
	/// Starts the play-area music looped at volume 0.3 before any Start runs. The same AudioSource
	/// is later switched to the try-again clip by tryAgainSoun and back to this clip by the save-me
	/// button.
	/// </summary>
	void Awake()
	{
		audio.clip = PlayAreaSound;
		audio.Play();
		audio.loop = true;
		audio.volume = 0.3f;
		looptrackCs = this;
	}

	public Transform playerPos2;
	public Transform playerStartPos;
	private GameObject playerObj;
	
	void Start() 
	{	
		// Every texture below is located by object name, and .guiTexture is read straight off the
		// result, so each named object must exist in the scene. The same find, calculate and
		// assign pattern repeats for every button and board.
		swipeToJump = GameObject.Find("swipeToJump").guiTexture;
		// Each GUI texture is resized so that it keeps its authored aspect and is drawn as if the
		// screen were 1280 wide. With an authored size of 256x128 and a 1920-wide screen,
		// widthDivisor is 5 and heightDivisor is 10, so the inset becomes 384x192.
		buttoncalculations(swipeToJump.gameObject.guiTexture.pixelInset.width, swipeToJump.gameObject.guiTexture.pixelInset.height, 1280, 480);
		swipeToJump.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		tiltToControl = GameObject.Find("tiltToControl").guiTexture;
		buttoncalculations(tiltToControl.gameObject.guiTexture.pixelInset.width, tiltToControl.gameObject.guiTexture.pixelInset.height, 1280, 480);
		tiltToControl.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		TryAgainReset = GameObject.Find("TryAgainReset").guiTexture;
		buttoncalculations(TryAgainReset.gameObject.guiTexture.pixelInset.width, TryAgainReset.gameObject.guiTexture.pixelInset.height, 1280, 480);
		TryAgainReset.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		shareOnFb = GameObject.Find("shareOnFb").guiTexture;
		buttoncalculations(shareOnFb.gameObject.guiTexture.pixelInset.width, shareOnFb.gameObject.guiTexture.pixelInset.height, 1280, 480);
		shareOnFb.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		tryaAgainBoard = GameObject.Find("tryaAgainBoard").guiTexture;
		buttoncalculations(tryaAgainBoard.gameObject.guiTexture.pixelInset.width, tryaAgainBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
		tryaAgainBoard.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		TryAgainMore = GameObject.Find("TryAgainMore").guiTexture;
		buttoncalculations(TryAgainMore.gameObject.guiTexture.pixelInset.width, TryAgainMore.gameObject.guiTexture.pixelInset.height, 1280, 480);
		TryAgainMore.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		TryAgainHome = GameObject.Find("TryAgainHome").guiTexture;
		buttoncalculations(TryAgainHome.gameObject.guiTexture.pixelInset.width, TryAgainHome.gameObject.guiTexture.pixelInset.height, 1280, 480);
		TryAgainHome.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		/* ============== Pause GUI Buttons =============== */
		
		pauseReset = GameObject.Find("pauseReset").guiTexture;
		buttoncalculations(pauseReset.gameObject.guiTexture.pixelInset.width, pauseReset.gameObject.guiTexture.pixelInset.height, 1280, 480);
		pauseReset.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		pauseBoard = GameObject.Find("pauseBoard").guiTexture;
		buttoncalculations(pauseBoard.gameObject.guiTexture.pixelInset.width, pauseBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
		pauseBoard.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		pauseMore = GameObject.Find("pauseMore").guiTexture;
		buttoncalculations(pauseMore.gameObject.guiTexture.pixelInset.width, pauseMore.gameObject.guiTexture.pixelInset.height, 1280, 480);
		pauseMore.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		pauseHome = GameObject.Find("pauseHome").guiTexture;
		buttoncalculations(pauseHome.gameObject.guiTexture.pixelInset.width, pauseHome.gameObject.guiTexture.pixelInset.height, 1280, 480);
		pauseHome.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		pauseButton = GameObject.Find("pauseButton").guiTexture;
		buttoncalculations(pauseButton.gameObject.guiTexture.pixelInset.width, pauseButton.gameObject.guiTexture.pixelInset.height, 1280, 480);
		pauseButton.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		/* ============== Save me Buttons =============== */
		
		saveMePlay = GameObject.Find("saveMePlay").guiTexture;
		buttoncalculations(saveMePlay.gameObject.guiTexture.pixelInset.width, saveMePlay.gameObject.guiTexture.pixelInset.height, 1280, 480);
		saveMePlay.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		saveMeBoard = GameObject.Find("saveMeBoard").guiTexture;
		buttoncalculations(saveMeBoard.gameObject.guiTexture.pixelInset.width, saveMeBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
		saveMeBoard.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		
		/*============== Boards ========= */

		distanceBoard = GameObject.Find("distanceBoard").guiTexture;
		buttoncalculations(distanceBoard.gameObject.guiTexture.pixelInset.width, distanceBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
		distanceBoard.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		cionsBoard = GameObject.Find("cionsBoard").guiTexture;
		buttoncalculations(cionsBoard.gameObject.guiTexture.pixelInset.width, cionsBoard.gameObject.guiTexture.pixelInset.height, 1280, 480);
		cionsBoard.pixelInset = new Rect(0,0,Screen.width / widthDivisor, Screen.width / heightDivisor);
		
		///////////////////
		
		mee = this;
		
		
		snowFall.SetActive(false);	
		// Replaces any inspector value. These three x positions are the lanes ResetObstacles picks
		// from by index 0 to 2.
		coinPos = new int[] {10, 0, -10};
		
			//////// Loading Help 
		
		help1.pixelInset = new Rect(0,0,Screen.width / 4.2f, Screen.width / 3f);
		// help1 is sized taller than wide, and help2 and help3 wider than tall, all from
		// Screen.width so their shape holds on any screen. Screen.width / 3 is integer division,
		// so on a 1280-wide screen the width is 426.
		help2.pixelInset = new Rect(0,0,Screen.width / 3, Screen.width / 4.2f);
		help3.pixelInset = new Rect(0,0,Screen.width / 3, Screen.width / 4.2f);
		
		
/// To get the player

		ChartoLoad = characterSelTween.charSelected;
		
		// The selected name is used as a prefab path under a Resources folder. With no selection,
		// the default prefab name is used instead.
		if(ChartoLoad==null || ChartoLoad == string.Empty)
			ChartoLoad = "Player1";
		
		// The prefab must exist under that name, because everything below works on the
		// instantiated object.
		playerObj = Instantiate(Resources.Load(ChartoLoad)) as GameObject;
		
		Player = playerObj.transform; 								// get the player
		// Instantiate names the clone after the prefab with a (Clone) suffix. Renaming it gives
		// the player one fixed name whichever character was chosen.
		Player.gameObject.name = "Player";
		
		
		Aj = GameObject.Find("AJ").transform;
		bool3 = true;
		
		playerPos2 = GameObject.Find("PlayerPos2").transform;
		playerStartPos = GameObject.Find("PlayerStartPos").transform;
		
		// IsAppStart is written as "true" only when the key is absent, and the placement block
		// below switches it to "false" the first time the player is put at the start position.
		if (!PlayerPrefs.HasKey(GameEnums.IsAppStart)) 
		{
			PlayerPrefs.SetString(GameEnums.IsAppStart, "true");
		}		
		
		
		// isStart is static, so it survives Application.LoadLevel. Only the first load of this
		// scene in a run places the player at playerStartPos; every reload, such as the try-again
		// reset, uses playerPos2.
		if (isStart) {
			Player.position = playerStartPos.position;
			isStart = false;
			if (PlayerPrefs.GetString(GameEnums.IsAppStart) == "true") 
			{
				PlayerPrefs.SetString(GameEnums.IsAppStart, "false");
			}
		} else {
			Player.position = playerPos2.position;
		}		
		
		
		once = true;
		
		// Random.Range with int bounds excludes the upper bound, so this is 3 or 4.
		RandomTrackChangeCount = UnityEngine.Random.Range(3, 5);
		
		// Gives 0 to 4 from totalTracks 5, which is wider than the 0 to 2 that Update draws until
		// MaxRandomRange is raised. Both tracks get this same theme on the next two lines.
		randomTheme = UnityEngine.Random.Range(0, totalTracks);
		
		restOfThemes(track1.themes);												// track 1
		restOfThemes(track2.themes);												// track 2

		//////////////		
		
		TryAgainGUI.gameObject.SetActive(false);
		// All three overlay menus start hidden. The click handlers test activeInHierarchy on them
		// to decide which buttons respond.
		pauseGUI.gameObject.SetActive(false);
		saveMeGUI.gameObject.SetActive(false);
		
		/////////////// Loading Screen 
		
		///// key theames
		keyTheme1.gameObject.SetActive(false);
		// The fifteen key, power and magnet theme objects start hidden. Update shows at most one
		// of them each time section tnum0 is moved.
		keyTheme2.gameObject.SetActive(false);			
		keyTheme3.gameObject.SetActive(false);			
		keyTheme4.gameObject.SetActive(false);			
		keyTheme5.gameObject.SetActive(false);			
		
		///// power theames
		powerTheme1.gameObject.SetActive(false);
		powerTheme2.gameObject.SetActive(false);
		powerTheme3.gameObject.SetActive(false);			
		powerTheme4.gameObject.SetActive(false);			
		powerTheme5.gameObject.SetActive(false);			
		
		///// magnet themes
		magnetTheme1.gameObject.SetActive(false);
		magnetTheme2.gameObject.SetActive(false);
		magnetTheme3.gameObject.SetActive(false);			
		magnetTheme4.gameObject.SetActive(false);			
		magnetTheme5.gameObject.SetActive(false);		
		

		// TEXT
		bestDistance.fontSize = Screen.width / 35;
		// Font sizes follow Screen.width with integer division: on a 1280-wide screen, 1280/35
		// gives 36 and 1280/45 gives 28.
		coinsCollected.fontSize = Screen.width / 35;
		distanceTravelled.fontSize = Screen.width / 35;
		totalKeysAva.fontSize = Screen.width / 45;
		
		
/* ================== Help References ============== */


		if (!PlayerPrefs.HasKey(GameEnums.myGameStarted))
		{
			// This block runs only while myGameStarted is absent from PlayerPrefs, and it sets the
			// key at once, so the help plays on one launch only. Invoke counts scaled time, so a
			// pause with timeScale 0 holds these calls back.
			PlayerPrefs.SetString (GameEnums.myGameStarted, "true");
			
			Invoke ("showTiltHelp", 2);
			Invoke ("showJumpHelp", 4);
			Invoke ("hideJumpHelp", 7);
			// The help1..help3 sequence starts here as well.
			moveComplete2();
			
print ("...........................");			
		}
		
	}	
	
	
	/// <summary>
	/// Slides the tilt hint to viewport point (0.56, 0.17). On a first run, Start schedules this 2
	/// s after load.
	/// </summary>
	private void showTiltHelp()
	{
		iTween.MoveTo(tiltToControl.gameObject, iTween.Hash("x",0.56 , "y",0.17, "time",0.5, "delay", .1, "easetype", "easeOutQuint"));	
	}
	
	
	/// <summary>
	/// Moves the tilt hint down to y -0.3, below the visible screen, and brings the swipe hint up
	/// to y 0.17 after a 0.5 s delay.
	/// </summary>
	private void showJumpHelp()
	{
		iTween.MoveTo(tiltToControl.gameObject, iTween.Hash("x",0.56 , "y",-0.3, "time",0.5, "delay", .1, "easetype", "easeOutQuint"));	
		iTween.MoveTo(swipeToJump.gameObject, iTween.Hash("x",0.56 , "y",0.17, "time",0.5, "delay", 0.5, "easetype", "easeOutQuint"));	
	}
	
	
	/// <summary>
	/// Sends the swipe hint down to y -0.3 after a 0.5 s delay, which ends the tilt and swipe hint
	/// sequence.
	/// </summary>
	private void hideJumpHelp()
	{
		iTween.MoveTo(swipeToJump.gameObject, iTween.Hash("x",0.56 , "y",-0.3, "time",0.5, "delay", 0.5, "easetype", "easeOutQuint"));	
	}
	
	/// <summary>
	/// Second half of one help1 cycle. It snaps help1 back to y 0.5, hides it at once, and calls
	/// moveComplete2 when the 0.1 s move ends, which advances the shared counter.
	/// </summary>
	private void moveComplete()
	{
iTween.MoveTo(help1.gameObject, iTween.Hash("y", 0.5, "time",0.1, "delay", 0, "onComplete", "moveComplete2", "onCompleteTarget", gameObject));
iTween.FadeTo(help1.gameObject, iTween.Hash("alpha", 0, "time",0, "delay", 0, "easetype", "easeincubic"));			
	}
	
	
private int h1Count;
	/// <summary>
	/// Steps the help animation by h1Count. Each step starts a tween whose onComplete leads back
	/// here through moveComplete, moveComplete3 or moveComplete4. Counts 1 and 2 run help1, 3 and 4
	/// run help2, and 5 and 6 run help3, so each hint plays twice. At count 7 no branch matches and
	/// no tween with a callback starts. The chain then stops for good, because h1Count is never
	/// reset.
	/// </summary>
	private void moveComplete2()
	{
		h1Count++;
		
		if (h1Count < 3)
		{
iTween.FadeTo(help1.gameObject, iTween.Hash("alpha", 1, "time",0, "delay", 0, "easetype", "easeincubic"));			
iTween.MoveTo(help1.gameObject, iTween.Hash("y",0.65, "time",0.7, "delay",0, "onComplete", "moveComplete", "onCompleteTarget", gameObject));
		}
		else if (h1Count >= 3 && h1Count < 5)
		{
iTween.FadeTo(help2.gameObject, iTween.Hash("alpha",1, "time",0.1, "delay",0, "easetype", "easeincubic"));			
iTween.MoveTo(help2.gameObject, iTween.Hash("x", 0, "time",1, "delay", 0, "onComplete", "moveComplete3", "onCompleteTarget", gameObject));
		}
		else if (h1Count >= 5 && h1Count < 7)
		{
iTween.FadeTo(help3.gameObject, iTween.Hash("alpha",1, "time",0.1, "delay",0, "easetype", "easeincubic"));			
iTween.MoveTo(help3.gameObject, iTween.Hash("x", 0.6, "time",1, "delay",0, "onComplete", "moveComplete4", "onCompleteTarget", gameObject));
		}
	}	
	
	
	/// <summary>
	/// Hides help2 and puts it back at x 0.2, so its next pass slides from there to x 0 again.
	/// </summary>
	private void moveComplete3()
	{
iTween.FadeTo(help2.gameObject, iTween.Hash("alpha",0, "time",0, "delay",0, "easetype", "easeincubic"));					
iTween.MoveTo(help2.gameObject, iTween.Hash("x", 0.2, "time",0.1, "delay",0, "onComplete", "moveComplete2", "onCompleteTarget", gameObject));		
	}
	
	
	/// <summary>
	/// Hides help3 and puts it back at x 0.5, the start of its slide to x 0.6.
	/// </summary>
	private void moveComplete4()
	{
iTween.FadeTo(help3.gameObject, iTween.Hash("alpha",0, "time",0, "delay",0, "easetype", "easeincubic"));					
iTween.MoveTo(help3.gameObject, iTween.Hash("x", 0.5, "time",0.1, "delay",0, "onComplete", "moveComplete2", "onCompleteTarget", gameObject));		
	}
	
	
	
	
	
	private List<int> usedValues = new List<int>();
		
	/// <summary>
	/// Draws from num1 up to but not including num2, and draws again while the result is already in
	/// usedValues.
	/// </summary>
	private int RandNoRepeat(int num1,int num2)
	{
		// generate a random number between num1 and num2.
		int i = UnityEngine.Random.Range(num1,num2);  				
		  
		// lets check this number has been used before
		while (usedValues.Contains(i))
		{  
			//generate a new random number as this one had already been used.
			i = UnityEngine.Random.Range(num1,num2);  
		}
		return i;
	}	
	
	
	/// <summary>
	/// The two leapfrogging sections. Update only uses indices tnum0 and tnum1, which stay 0 and 1.
	/// ObstacleSet is indexed the same way, so each obstacle set is reset when the section with the
	/// same index moves.
	/// </summary>
	public GameObject[] TrackGroup2 = new GameObject[2];
	private int tnum0; 
	private int tnum1 = 1;
	
	public GameObject[] ObstacleSet; 
	public int[] coinPos;
	
	public GameObject[] coinSet;
	
	public GameObject booster;
	public GameObject magnet, Key;
	
	
	private int RandomPlace;
	private int buildDistance = 100;
	private int RandomTrackChangeCount;
	private int TempIncNumb;
	private int TempIncNumb2;
	
	/// <summary>
	/// How far before a section's start the other section is moved ahead. The comparison uses
	/// PlayerXpos, which is the player's z minus 150.
	/// </summary>
	float limitToCreatTrack = 300;
	
	public float PlayerXpos;
	/// <summary>
	/// The z offset added when one section is placed after the other.
	/// </summary>
	float sectionLength = 4766;
	
	private float Speed = 0.5f;
	
	private bool secondSectionMoved, firstSectionArmed, bool3;
		
	private int randomTheme;
	private int randomKeyPower;
	public GameObject keyTheme1;
	public GameObject keyTheme2;
	
	public GameObject keyTheme3;
	public GameObject keyTheme4;
	public GameObject keyTheme5;
	
	public GameObject powerTheme1;
	public GameObject powerTheme2;
	
	public GameObject powerTheme3;
	public GameObject powerTheme4;
	public GameObject powerTheme5;
	
	public GameObject magnetTheme1;
	public GameObject magnetTheme2;
	
	public GameObject magnetTheme3;
	public GameObject magnetTheme4;
	public GameObject magnetTheme5;
	
	/// <summary>
	/// Shared by the magnet and key placement. It is cleared when either one is placed and set
	/// again only by the callbackmagnet or callbackKey coroutine.
	/// </summary>
	bool pickupReady=true;
	
	/// <summary>
	/// Two track sections leapfrog. When the player comes within limitToCreatTrack of the start of
	/// one section, the other section is moved to sit sectionLength further along.
	/// secondSectionMoved and firstSectionArmed alternate so that each section is moved only once
	/// per pass.
	/// </summary>
	void Update ()	
	{
		// Worked pass: with section 0 at z 0, section 1 jumps to 4766 as soon as the player's z
		// reaches -150. Section 0 then jumps to 9532 when the player's z reaches 4616, and section
		// 1 jumps to 14298 when it reaches 9382.
		PlayerXpos = (Player.transform.position.z- 150);
		
		if(!secondSectionMoved)
		{
			// With sectionLength 4766 and limitToCreatTrack 300, section tnum1 jumps ahead once
			// the offset player z reaches the start of tnum0 minus 300.
			if(PlayerXpos >= (TrackGroup2[tnum0].transform.position.z - limitToCreatTrack))
			{
				TrackGroup2[tnum1].transform.position = new Vector3(TrackGroup2[tnum0].transform.position.x, TrackGroup2[tnum0].transform.position.y, TrackGroup2[tnum0].transform.position.z + sectionLength);
		
				print("TrackGroup2[tnum1] Rotation"+TrackGroup2[tnum1].transform.rotation);
				print("TrackGroup2[tnum1] Rotation After"+TrackGroup2[tnum1].transform.rotation);
				
				// Setting secondSectionMoved stops this branch from firing again. Setting
				// firstSectionArmed arms the branch that moves the other section.
				secondSectionMoved = true;
				firstSectionArmed = true;
					
					
				// Setting once just before ResetObstacles lets that call reshuffle. ResetObstacles
				// clears it again, so a call made without this step would do nothing.
				once = true;
				ResetObstacles(ObstacleSet[tnum1]);
				
				// Each section move raises the player's velocity by one and its animation speed by
				// 0.01. Here the static player instance is checked before it is used.
				if(PlyerMStright.playerStraight)
				{
					PlyerMStright.playerStraight.PlayerVelocity++;
					PlyerMStright.playerStraight.anim.speed += 0.01f;	
				}
				
				TempIncNumb++;
				
				// track2 takes the current randomTheme, which this branch does not redraw. It is
				// the value last drawn in the other branch or in Start, so track1 and track2 end
				// up on the same theme.
				restOfThemes(track2.themes);

				TempIncNumb = 0;	
				
			} 
		}
		
		if(firstSectionArmed)
		{
			if(PlayerXpos >= (TrackGroup2[tnum1].transform.position.z - limitToCreatTrack))
			{
				TrackGroup2[tnum0].transform.position = new Vector3(TrackGroup2[tnum1].transform.position.x, TrackGroup2[tnum1].transform.position.y, TrackGroup2[tnum1].transform.position.z + sectionLength);
				print("TrackGroup2[tnum0] Rotation After"+TrackGroup2[tnum0].transform.rotation);
				
				firstSectionArmed = false;
				secondSectionMoved = false;
				once = true;
				ResetObstacles(ObstacleSet[tnum0]);
				
				PlyerMStright.playerStraight.PlayerVelocity++;
				PlyerMStright.playerStraight.anim.speed += 0.01f;
					
				TempIncNumb2++;				
				
				
print("track is adding now...........");
				// Int Random.Range excludes MaxRandomRange. With MinRandomRange 0 and
				// MaxRandomRange 3, this gives 0 to 2 until MaxRandomRange is raised to 5 below,
				// and 0 to 4 after that.
				randomTheme = UnityEngine.Random.Range(MinRandomRange,MaxRandomRange);
				
				print("........................."+randomTheme);

			
				// Gives 1 to 5. A 1 shows a key theme, 2 a power theme and 3 a magnet theme, each
				// chosen by randomTheme. A 4 or 5 hides all fifteen, so about two draws in five
				// show none of them.
				randomKeyPower = UnityEngine.Random.Range(1, 6);
				
				
				if(randomKeyPower == 1)
				{
					keyTheme1.gameObject.SetActive(false);
					keyTheme2.gameObject.SetActive(false);
					keyTheme3.gameObject.SetActive(false);
					keyTheme4.gameObject.SetActive(false);
					keyTheme5.gameObject.SetActive(false);			
					
					powerTheme1.gameObject.SetActive(false);
					powerTheme2.gameObject.SetActive(false);
					powerTheme3.gameObject.SetActive(false);
					powerTheme4.gameObject.SetActive(false);
					powerTheme5.gameObject.SetActive(false);			
					
					magnetTheme1.gameObject.SetActive(false);
					magnetTheme2.gameObject.SetActive(false);
					magnetTheme3.gameObject.SetActive(false);
					magnetTheme4.gameObject.SetActive(false);
					magnetTheme5.gameObject.SetActive(false);						
										
					if(randomTheme == 0)
					{
						keyTheme1.gameObject.SetActive(true);
					}					
					else if(randomTheme == 1)
					{
						keyTheme2.gameObject.SetActive(true);
					}					
					else if(randomTheme == 2)
					{
						keyTheme3.gameObject.SetActive(true);
					}					
					else if(randomTheme == 3)
					{
						keyTheme4.gameObject.SetActive(true);
					}					
					else if(randomTheme == 4)
					{
						keyTheme5.gameObject.SetActive(true);
					}					
				}
				else if(randomKeyPower == 2)
				{
					keyTheme1.gameObject.SetActive(false);
					keyTheme2.gameObject.SetActive(false);
					keyTheme3.gameObject.SetActive(false);
					keyTheme4.gameObject.SetActive(false);
					keyTheme5.gameObject.SetActive(false);			
					
					powerTheme1.gameObject.SetActive(false);
					powerTheme2.gameObject.SetActive(false);
					powerTheme3.gameObject.SetActive(false);
					powerTheme4.gameObject.SetActive(false);
					powerTheme5.gameObject.SetActive(false);			
					
					magnetTheme1.gameObject.SetActive(false);
					magnetTheme2.gameObject.SetActive(false);
					magnetTheme3.gameObject.SetActive(false);
					magnetTheme4.gameObject.SetActive(false);
					magnetTheme5.gameObject.SetActive(false);						
										
					if(randomTheme == 0)
					{
						powerTheme1.gameObject.SetActive(true);
					}					
					else if(randomTheme == 1)
					{
						powerTheme2.gameObject.SetActive(true);
					}					
					else if(randomTheme == 2)
					{
						powerTheme3.gameObject.SetActive(true);
					}					
					else if(randomTheme == 3)
					{
						powerTheme4.gameObject.SetActive(true);
					}					
					else if(randomTheme == 4)
					{
						powerTheme5.gameObject.SetActive(true);
					}					
				}
				else if(randomKeyPower == 3)
				{
					keyTheme1.gameObject.SetActive(false);
					keyTheme2.gameObject.SetActive(false);
					keyTheme3.gameObject.SetActive(false);
					keyTheme4.gameObject.SetActive(false);
					keyTheme5.gameObject.SetActive(false);			
					
					powerTheme1.gameObject.SetActive(false);
					powerTheme2.gameObject.SetActive(false);
					powerTheme3.gameObject.SetActive(false);
					powerTheme4.gameObject.SetActive(false);
					powerTheme5.gameObject.SetActive(false);			
					
					magnetTheme1.gameObject.SetActive(false);
					magnetTheme2.gameObject.SetActive(false);
					magnetTheme3.gameObject.SetActive(false);
					magnetTheme4.gameObject.SetActive(false);
					magnetTheme5.gameObject.SetActive(false);						
					
					if(randomTheme == 0)
					{
						magnetTheme1.gameObject.SetActive(true);
					}					
					else if(randomTheme == 1)
					{
						magnetTheme2.gameObject.SetActive(true);
					}					
					else if(randomTheme == 2)
					{
						magnetTheme3.gameObject.SetActive(true);
					}					
					else if(randomTheme == 3)
					{
						magnetTheme4.gameObject.SetActive(true);
					}					
					else if(randomTheme == 4)
					{
						magnetTheme5.gameObject.SetActive(true);
					}
print("RANDOM THEME : " + randomTheme );										
				}
				else
				{
					keyTheme1.gameObject.SetActive(false);
					keyTheme2.gameObject.SetActive(false);
					keyTheme3.gameObject.SetActive(false);
					keyTheme4.gameObject.SetActive(false);
					keyTheme5.gameObject.SetActive(false);			
					
					powerTheme1.gameObject.SetActive(false);
					powerTheme2.gameObject.SetActive(false);
					powerTheme3.gameObject.SetActive(false);
					powerTheme4.gameObject.SetActive(false);
					powerTheme5.gameObject.SetActive(false);			
					
					magnetTheme1.gameObject.SetActive(false);
					magnetTheme2.gameObject.SetActive(false);
					magnetTheme3.gameObject.SetActive(false);
					magnetTheme4.gameObject.SetActive(false);
					magnetTheme5.gameObject.SetActive(false);					
					
				}
				
				// sectionTheme keeps the theme for this section after randomTheme is redrawn on
				// the next move.
				sectionTheme = randomTheme;
				
				// Once PlayerXpos passes 2000, the theme range widens to all five. This runs after
				// randomTheme has already been drawn, so the wider range takes effect from the
				// next move.
				if(PlayerXpos > 2000)
				{
print("-------- NOw increase MaxTracks"+SmoothFollowCs.mee.distanceTraveled);
					if(MaxRandomRange < totalTracks)
					{
						MaxRandomRange = totalTracks;
					}
				}				
				
				
				// track1's themes take the freshly drawn randomTheme right away.
				restOfThemes(track1.themes);			
				
				TempIncNumb2 = 0;			
				
				// The magnet and key checks share pickupReady. When both could pass in the same
				// frame, only the magnet check runs. pickupReady comes back only when the matching
				// coroutine ends: 50 s for the magnet, 40 s for the key.
				if (PlayerXpos > magnet.transform.position.z && pickupReady)
				{
					pickupReady = false;
					
					RandomPlace = UnityEngine.Random.Range(0, 3);
					// Float Random.Range includes both ends, so lenght falls anywhere from 500 to
					// 1000.
					lenght = UnityEngine.Random.Range(500, 1000);
					
					Booster.checkRayCast = true;
					StartCoroutine("callbackmagnet");
				}				
				
				if (PlayerXpos > Key.transform.position.z && pickupReady)
				{
					pickupReady = false;
					
					RandomPlace = UnityEngine.Random.Range(0, 3);
					lenght = UnityEngine.Random.Range(500, 1000);
					
					// Only the key is repositioned here, to the key place matching the current
					// theme, so track2.keyPlaces needs an entry at every randomTheme index. This
					// method does not move the magnet.
					Key.transform.position = track2.keyPlaces[randomTheme].position;
					Booster.checkRayCast = true;
					// StartCoroutine by name keeps pickupReady false for 40 s of scaled time. A
					// pause with timeScale 0 stretches that wait.
					StartCoroutine("callbackKey");
				}
			}
		}
		
		
		// Press handling runs before release handling. Both run every frame, even while
		// Time.timeScale is 0, which is what lets the pause menu respond. Input.mousePosition
		// drops its z when passed as a Vector2.
		buttonClickFunDown(Input.mousePosition);
		buttonClickFun(Input.mousePosition);
	}

	/// <summary>
	/// On a press of the primary mouse button, shrinks whichever button under the pointer belongs
	/// to a showing menu. For a GUITexture, scale adds a fraction of the screen size to the pixel
	/// inset, so (-0.02, -0.03) takes 2% of the screen width and 3% of its height off the button.
	/// The release handler scales them back to 0.
	/// </summary>
	void buttonClickFunDown(Vector2 position)
	{
			if (Input.GetMouseButtonDown(0))
			{
				// The pause button reacts only while neither the pause menu nor the try-again menu
				// is showing.
				if (pauseButton.GetScreenRect().Contains(position) && !pauseGUI.gameObject.activeInHierarchy && !TryAgainGUI.activeInHierarchy)
				{
					iTween.ScaleTo(pauseButton.gameObject, iTween.Hash("x", -0.02, "y", -0.03, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				}
				
				// Sharing fires on the press, not the release, and only while the try-again menu
				// is up and the pause menu is not.
				if (shareOnFb.GetScreenRect().Contains(position) && !pauseGUI.gameObject.activeInHierarchy && TryAgainGUI.activeInHierarchy)
				{
					DaldaLorAdsManager.Instance.Share ();
					print("facebook button clicked");
				}
				
				if (TryAgainHome.GetScreenRect().Contains(position) && TryAgainGUI.gameObject.activeInHierarchy)
				{
					iTween.ScaleTo(TryAgainHome.gameObject, iTween.Hash("x", -0.02, "y", -0.03, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				}
				
				if (TryAgainReset.GetScreenRect().Contains(position) && TryAgainGUI.gameObject.activeInHierarchy)
				{
					iTween.ScaleTo(TryAgainReset.gameObject, iTween.Hash("x", -0.02, "y", -0.03, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				}
		
				if (pauseHome.GetScreenRect().Contains(position) && pauseGUI.gameObject.activeInHierarchy)
				{
					iTween.ScaleTo(pauseHome.gameObject, iTween.Hash("x", -0.02, "y", -0.03, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				}
				
				if (pauseReset.GetScreenRect().Contains(position) && pauseGUI.gameObject.activeInHierarchy)
				{
					iTween.ScaleTo(pauseReset.gameObject, iTween.Hash("x", -0.02, "y", -0.03, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				}
		
				if (saveMePlay.GetScreenRect().Contains(position) && saveMeGUI.gameObject.activeInHierarchy)
				{
					iTween.ScaleTo(saveMePlay.gameObject, iTween.Hash("x", -0.02, "y", -0.03, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				}
			}


	}
	
	
	/// <summary>
	/// Handles the release of the primary button. Each branch is guarded by the active state of the
	/// menu that owns the button, so a button only acts while its menu is showing.
	/// </summary>
	void buttonClickFun(Vector2 position) 
	{
			if (Input.GetMouseButtonUp(0))
			{
				//==Try Again==//
				
				if (TryAgainHome.GetScreenRect().Contains(position) && TryAgainGUI.gameObject.activeInHierarchy)
				{
					print("home Page");
					
					Loading.levelName = "cartMenu";
					Application.LoadLevel("LoadingScene");
				}
				
				// Reloading goes through LoadingScene, which reads the static Loading.levelName to
				// pick the next scene. timeScale is a global setting that carries across scene
				// loads, so it is reset to 1 here.
				if (TryAgainReset.GetScreenRect().Contains(position) && TryAgainGUI.gameObject.activeInHierarchy)
				{
					GUIobject.gameObject.SetActive(true);
					
					print("reset Button");
					
					Time.timeScale = 1;										// resume game
					
					Loading.levelName = "Game";
					Application.LoadLevel("LoadingScene");
				}
				
				//pause GUI
				
				
				if (pauseHome.GetScreenRect().Contains(position) && pauseGUI.gameObject.activeInHierarchy)
				{
					print("home Page in pause");
					
					AudioListener.volume = 1;									// Listens Sound
					Time.timeScale = 1;										// resume game

					Loading.levelName = "cartMenu";
					Application.LoadLevel("LoadingScene");
				}								
				
				// Resume undoes the pause branch below. It is tested before that branch, so the
				// release that opens the pause menu cannot also close it in the same call.
				if (pauseReset.GetScreenRect().Contains(position) && pauseGUI.gameObject.activeInHierarchy)
				{
					AudioListener.volume = 1;									// Listens Sound
					
					pauseGUI.gameObject.SetActive(false);
					pauseButton.gameObject.SetActive(true);
										
					Time.timeScale = 1;										// resume game
				}
				
				// to pause
				
				if (pauseButton.GetScreenRect().Contains(position) && !pauseGUI.gameObject.activeInHierarchy && !TryAgainGUI.activeInHierarchy)
				{
					pauseGUI.gameObject.SetActive(true);
					pauseButton.gameObject.SetActive(false);
					print("pauseButton Button");
										
					// Pausing mutes all audio through AudioListener and freezes time. The resume
					// and pause-home branches restore both, and the try-again reset restores timeScale.
					AudioListener.volume = 0;									// mute audio in game
					Time.timeScale = 0;										// pause game
				}			
				
				//////// save me
				
				if (saveMePlay.GetScreenRect().Contains(position) && saveMeGUI.gameObject.activeInHierarchy)
				{
					// Save-me spends one key. The static count is decremented and written to
					// PlayerPrefs under keysNumber, then the cart is restored, the camera light is
					// reset, the running sound is restarted and the play-area music is put back
					// looped at 0.3, which undoes tryAgainSoun.
					GUIobject.gameObject.SetActive(true);
					
					print("saved me............");
					
					PlyerMStright.totalKeysNSR--;
					PlayerPrefs.SetInt(GameEnums.keysNumber, PlyerMStright.totalKeysNSR);
					
					PlyerMStright.mee.restoreCartPos();
					
					mee.saveMeGUI.SetActive(false);
					mee.pauseButton.gameObject.SetActive(true);
					mee.TryAgainGUI.gameObject.SetActive(false);
					
					SmoothFollowCs.mee.firstLightAngle();
					
					runAndJumpSound.mee.runningSoundNew();
					
				audio.clip = PlayAreaSound;
				audio.Play();
				audio.loop = true;
				audio.volume = 0.3f;					
				}	
				
				
				
				
				// Every release scales the try-again and pause buttons back to 0, undoing the
				// press shrink whether or not the release landed on a button.
				iTween.ScaleTo(TryAgainHome.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				iTween.ScaleTo(TryAgainReset.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				

				iTween.ScaleTo(pauseHome.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				iTween.ScaleTo(pauseReset.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.1, "delay",0, "easetype", "easeOutQuint"));
				iTween.ScaleTo(pauseButton.gameObject, iTween.Hash("x", 0, "y", 0, "time",0.1, "delay",0, "easetype", "easeOutQuint"));				
			}
		
	}
		
	/// <summary>
	/// Started after a key placement. Waits 40 s of scaled time, then allows the next magnet or key
	/// to be placed.
	/// </summary>
	IEnumerator callbackKey()
	{
		yield return new WaitForSeconds(40f);
		
		pickupReady = true;
	}
	
	/// <summary>
	/// These four methods only toggle the weather objects. Start hides snowFall but leaves rainFall
	/// as it is in the scene.
	/// </summary>
	public void rainFalse()
	{
		rainFall.SetActive(false);
	}
	
	public void rainTrue()
	{
		rainFall.SetActive(true);
	}	
	
	public void snowFalse()
	{
		snowFall.SetActive(false);
	}
	
	public void snowTrue()
	{
		snowFall.SetActive(true);
	}
	
	/// <summary>
	/// Same as callbackKey but with a 50 s wait, and started after a magnet placement.
	/// </summary>
	IEnumerator callbackmagnet()
	{
		yield return new WaitForSeconds(50f);
		
		pickupReady = true;
	}	
	
	bool track3Bool, track4Bool;
	
	/// <summary>
	/// MinRandomRange stays 0 and MaxRandomRange starts at 3. Update raises MaxRandomRange to
	/// totalTracks, and each draw excludes MaxRandomRange.
	/// </summary>
	private int MinRandomRange;
	private int MaxRandomRange = 3;
	private int totalTracks = 5;
	
	private int sectionTheme;
	
	public GameObject snowFall, rainFall;

	public Tracks track1, track2;
	
	/// <summary>
	/// For randomTheme 0 to 4, shows the object of gm at that index and hides the other four. For 5
	/// to 7 it hides all five, and any other value leaves them unchanged. SetActive is called only
	/// where activeInHierarchy differs from the wanted state, and every listed case reads gm[0] to
	/// gm[4].
	/// </summary>
	private void restOfThemes(GameObject[] gm)
	{
		
		print("change theme to" + randomTheme);
		switch (randomTheme)
		 	{
				   case 0:        
				   if(!gm[0].activeInHierarchy){gm[0].SetActive(true);}					// theme 0 is turn ON						
				   if(gm[1].activeInHierarchy){gm[1].SetActive(false);}
					
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					// theme 2 is turn OFF
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					
					
					if(gm[3].activeInHierarchy){gm[3].SetActive(false);}					// theme 3 is turn OFF
					if(gm[4].activeInHierarchy){gm[4].SetActive(false);}					// theme 4 is turn OFF
					
				break;										
				   
				   case 1:               
				   if(gm[0].activeInHierarchy){gm[0].SetActive(false);}					
				   if(!gm[1].activeInHierarchy){gm[1].SetActive(true);}					// theme 1 is turn ON
					
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					// theme 2 is turn OFF
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					
					
					if(gm[3].activeInHierarchy){gm[3].SetActive(false);}					// theme 3 is turn OFF
					if(gm[4].activeInHierarchy){gm[4].SetActive(false);}					// theme 4 is turn OFF					
				
				break;	
				   
				   case 2:               
				   if(gm[0].activeInHierarchy){gm[0].SetActive(false);}					// theme 0 is turn OFF					
				   if(gm[1].activeInHierarchy){gm[1].SetActive(false);}					// theme 1 is turn OFF
				   		
				   if(!gm[2].activeInHierarchy){gm[2].SetActive(true);}					// theme 2 is turn ON
					
					if(gm[3].activeInHierarchy){gm[3].SetActive(false);}					// theme 3 is turn OFF
					if(gm[4].activeInHierarchy){gm[4].SetActive(false);}					// theme 4 is turn OFF
				
				break;	
				
				   
				   case 3:               
				   if(gm[0].activeInHierarchy){gm[0].SetActive(false);}					
				   if(gm[1].activeInHierarchy){gm[1].SetActive(false);}
					
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					// theme 2 is turn OFF
				   
				   if(!gm[3].activeInHierarchy){gm[3].SetActive(true);}					// theme 3 is turn ON
					
					if(gm[4].activeInHierarchy){gm[4].SetActive(false);}				// theme 4 is turn OFF
				
				break;		
				

				   case 4:               
				   if(gm[0].activeInHierarchy){gm[0].SetActive(false);}					// theme 0 is turn OFF				 
				   if(gm[1].activeInHierarchy){gm[1].SetActive(false);}					// theme 1 is turn OFF
					
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					// theme 2 is turn OFF
				   if(gm[3].activeInHierarchy){gm[3].SetActive(false);}					// theme 3 is turn OFF					
					
				   if(!gm[4].activeInHierarchy){gm[4].SetActive(true);}					// theme 4 is turn ON
					
				break;	
				   
				   case 5:                
				   if(gm[0].activeInHierarchy){gm[0].SetActive(false);}					// theme 0 is turn OFF
				   if(gm[1].activeInHierarchy){gm[1].SetActive(false);}					// theme 1 is turn OFF
					
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					// theme 2 is turn OFF
				   if(gm[3].activeInHierarchy){gm[3].SetActive(false);}					// theme 3 is turn OFF
					
					if(gm[4].activeInHierarchy){gm[4].SetActive(false);}					// theme 4 is turn OFF
				
				break;				   
				   
				   case 6:                
				   if(gm[0].activeInHierarchy){gm[0].SetActive(false);}					// theme 0 is turn OFF
				   if(gm[1].activeInHierarchy){gm[1].SetActive(false);}					// theme 1 is turn OFF
					
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					// theme 2 is turn OFF
				   if(gm[3].activeInHierarchy){gm[3].SetActive(false);}					// theme 3 is turn OFF
					
					if(gm[4].activeInHierarchy){gm[4].SetActive(false);}					// theme 4 is turn OFF
				
				break;				  


				   case 7:                
				   if(gm[0].activeInHierarchy){gm[0].SetActive(false);}					// theme 0 is turn OFF
				   if(gm[1].activeInHierarchy){gm[1].SetActive(false);}					// theme 1 is turn OFF
					
				   if(gm[2].activeInHierarchy){gm[2].SetActive(false);}					// theme 2 is turn OFF
				   if(gm[3].activeInHierarchy){gm[3].SetActive(false);}					// theme 3 is turn OFF
					
				   if(gm[4].activeInHierarchy){gm[4].SetActive(false);}					// theme 4 is turn OFF
					
				break;					
				
			}
		
	}
	
	private void DisableAlltrcks()
	{
		
	}
	
	/// <summary>
	/// Moves each direct child of the obstacle group to a random lane x taken from coinPos, keeping
	/// its y and z. It acts only when once is true and always clears once, so each section move
	/// reshuffles its set exactly once.
	/// </summary>
	void ResetObstacles(GameObject obsGroup)
	{
		if(once)
		{
			for(int i=0; i<obsGroup.transform.GetChildCount();i++)
			{
				RandomPlace = UnityEngine.Random.Range(0, 3);
				
				int l = RandNoRepeat(0, obsGroup.transform.GetChildCount());
				float d = UnityEngine.Random.Range(obsGroup.transform.GetChild(i).transform.position.z+100, obsGroup.transform.GetChild(i).transform.position.z+200);
				
				// RandomPlace, drawn just above as 0, 1 or 2, picks x 10, 0 or -10 from the lanes
				// Start sets.
				obsGroup.transform.GetChild(i).transform.position = new Vector3(coinPos[RandomPlace], obsGroup.transform.GetChild(i).transform.position.y, obsGroup.transform.GetChild(i).transform.position.z);
			}
		}
		once = false;
	}
	

	/// <summary>
	/// Set to a random value from 500 to 1000 each time the magnet or key is placed in Update.
	/// </summary>
	public float lenght;
	public float lenght2;

	
	/// <summary>
	/// Gate for ResetObstacles. Start and each section move set it, and ResetObstacles clears it.
	/// </summary>
	private bool once;
	
	private GUIStyle myStyle = new GUIStyle();
	
	
	public GUIText distanceTravelled;
	public GUIText coinsCollected, bestDistance, totalKeysAva;
	public int randonThCheck;
	
	
	
	private float aspectRatio;
	private float scaledWidth;
	private float widthDivisor;
	private float heightDivisor;
	
	/// <summary>
	/// The four helpers below each write one shared field and must run in the order
	/// buttoncalculations calls them: widthDivisorFun reads scaledWidth, and heightDivisorFun reads
	/// aspectRatio and widthDivisor.
	/// </summary>
	private void aspectRatioFun(float buttonwidth, float buttonheight)
	{
		aspectRatio=buttonwidth/buttonheight;
	}
	
	private void scaledWidthFun(float buttonwidth,float pageres , float minscreen)
	{
		scaledWidth=buttonwidth*minscreen/pageres;
	}
	
	private void widthDivisorFun (float minscreen,float scaledWidth)
	{
		widthDivisor=minscreen/scaledWidth;
	}
	
	private void heightDivisorFun()
	{
		heightDivisor=aspectRatio*widthDivisor;
	}
	
	/// <summary>
	/// Works out the two divisors used to scale a GUI texture to the screen width. The result is
	/// widthDivisor = pageres / buttonwidth and heightDivisor = pageres / buttonheight. minscreen
	/// cancels out, so the 480 passed in has no effect on the result. The results go in shared
	/// fields, so each call overwrites the previous button's values. They must be read before the
	/// next call.
	/// </summary>
	private void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		aspectRatioFun(buttonwidth, buttonheight);
		scaledWidthFun(buttonwidth,pageres,minscreen);
		widthDivisorFun(minscreen,scaledWidth);
		heightDivisorFun();
	}
	
	/// <summary>
	/// Set in Start, after looptrackCs is set in Awake. tryAgainSoun and the save-me branch read
	/// through it.
	/// </summary>
	public static LoopTrackCs mee;
	
	string ChartoLoad=string.Empty;
	
	public static Transform Aj;
	
	/// <summary>
	/// Static, so once Start sets it to false, it stays false across Application.LoadLevel reloads
	/// of this scene.
	/// </summary>
	public static bool isStart = true;
	
	private GUITexture swipeToJump, tiltToControl;
	
	/// <summary>
	/// Inspector references rather than objects found by name. Start sizes them from Screen.width,
	/// and the first-run help chain animates them.
	/// </summary>
	public GUITexture help1, help2, help3;
	
	public Material skyBox1, skyDesert;
}

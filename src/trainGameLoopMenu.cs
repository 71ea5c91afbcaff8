/*
 * Scrolls four road pieces found by name at Start. Every Update moves each one 2 units toward
 * negative z and jumps any that reach z -3174.573 back to 4535, so the pieces cycle endlessly. A
 * full cycle takes (4535 + 3174.573) / 2 ≈ 3855 frames, so speed depends on frame rate.
 */
using UnityEngine;

public class trainGameLoopMenu : MonoBehaviour {

	public GameObject menuSet, settingsSet, storeSet, menuPosition, SelectPosition;
	public Camera cam;

	GUITexture acchivements, MenuChain, leaderboards, menuBG, MenuMoregames, MenuPlay, MenuSettings, MenuStore, MenuTitle;
	GUITexture SettingsMoregames, SettingsHome, soundOn, setingBoard, storeNoadsBuy, storeUnlockCartsBuy, storeBoard, StoreMoregames, StoreHome; 
	GUITexture SelHorseNext, SelHorsePlay, SelHorseBuy, SelHorsePrev, SelHorseBoard, selHorseHome, notEnoughCoins, purchased, coinsAvailable;
	public GUIText coinsNumber;
	public GameObject coinAndBorder;
	GUITexture priceCart2, priceCart3, priceCart4, priceCart5;
	bool checkReset;

	/// <summary>
	/// Static, so the value is shared by every instance and outlives scene loads.
	/// </summary>
	public static int cartHorseIndex=0;
	public GameObject cartHorse1, cartHorse2, cartHorse3, cartHorse4, cartHorse5;
	GameObject mainRoad1, mainRoad2, mainRoad3, mainRoad4;
	public static int showedtimes;
	public GameObject allButtonsSounds;
	Vector3 SelectCamrotate = new Vector3(4.21174f, 234.949f, 1.429755f);
	Vector3 acchivementsPos = new Vector3(0.01f, 0.87f, 4f);
	Vector3 leaderboardsPos = new Vector3(0.115f, 0.87f, 4f);
	Vector3 menuSetPos = new Vector3(0f, -0.02f, 4f);
	Vector3 MenuTitlePos = new Vector3(0.35f, 0.36f, 4f);
	Vector3 resetPlayerPos = new Vector3(-113.2126f, -3.18235f, 948.7336f);
	void Start () {
		// GameObject.Find returns null for a missing or inactive object, and Update would then
		// throw on the first road access.
		mainRoad1=GameObject.Find("mainRoad1");
		mainRoad2=GameObject.Find("mainRoad2");
		mainRoad3=GameObject.Find("mainRoad3");
		mainRoad4=GameObject.Find("mainRoad4");

	}
	
	void Update () {

		// Reads the world position but writes localPosition built from world x and y, so the step
		// and the wrap target hold only while the road's parent, if any, adds no offset, rotation
		// or scale.
		if(mainRoad1.transform.position.z>-3174.573)
		{
		      mainRoad1.transform.localPosition = new Vector3(mainRoad1.transform.position.x,mainRoad1.transform.position.y,mainRoad1.transform.position.z-2);
		}
		// A separate if, not else, re-checks after the step, so a road crossing the threshold
		// wraps in the same frame; e.g. -3173.0 steps to -3175.0 and then jumps to 4535.
		if(mainRoad1.transform.position.z<=-3174.573)
		{
				mainRoad1.transform.localPosition = new Vector3(mainRoad1.transform.position.x,mainRoad1.transform.position.y,4535f);
		}


		if(mainRoad2.transform.position.z>-3174.573)
		{
			mainRoad2.transform.localPosition = new Vector3(mainRoad2.transform.position.x,mainRoad2.transform.position.y,mainRoad2.transform.position.z-2);
		}
		if(mainRoad2.transform.position.z<=-3174.573)
		{
			mainRoad2.transform.localPosition = new Vector3(mainRoad2.transform.position.x,mainRoad2.transform.position.y,4535f);
		}

		if(mainRoad3.transform.position.z>-3174.573)
		{
			mainRoad3.transform.localPosition = new Vector3(mainRoad3.transform.position.x,mainRoad3.transform.position.y,mainRoad3.transform.position.z-2);
		}
		if(mainRoad3.transform.position.z<=-3174.573)
		{
			mainRoad3.transform.localPosition = new Vector3(mainRoad3.transform.position.x,mainRoad3.transform.position.y,4535f);
		}

		if(mainRoad4.transform.position.z>-3174.573)
		{
			mainRoad4.transform.localPosition = new Vector3(mainRoad4.transform.position.x,mainRoad4.transform.position.y,mainRoad4.transform.position.z-2);
		}
		if(mainRoad4.transform.position.z<=-3174.573)
		{
			mainRoad4.transform.localPosition = new Vector3(mainRoad4.transform.position.x,mainRoad4.transform.position.y,4535f);
		}

	}
}

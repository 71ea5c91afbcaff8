// The scenes, made in code in place of the engine's scene files: only the objects that the scripts
// look up or are handed, in their plainest form (GUI textures with an authored pixel inset and a
// place on screen, box colliders, blank placeholder textures and audio clips).
using UnityEngine;

/// <summary>
/// Builds each scene from code when the engine asks for it. Register gives the engine one builder
/// per scene name plus the named assets, and each builder sets the public fields and arrays that
/// the scene's scripts read. Register therefore has to run before any scene of these names is
/// loaded.
/// </summary>
public static class Scenes
{
	// GUI textures as name, place on screen (x, y) and authored inset size (width, height).
	static readonly object[] menuTextures = {
		"horseTitle", .25f, 1.3f, 256, 64, "menuRun", -.46f, .59f, 256, 64, "oTitle", .323f, .7f, 256, 64,
		"3d", 1.28f, .6f, 128, 64, "acchivements", .07f, 1.05f, 128, 64, "leaderboards", 0f, 1.05f, 128, 64,
		"MenuSetting", .015f, -.48f, 128, 64, "MenuStore", .84f, -.34f, 128, 64, "moregames", .89f, -.22f, 128, 64,
		"Menuplay", .8f, -.59f, 200, 100, "menuStick", .84f, -1.21f, 64, 256,
		"Horse1GUI", 1.07f, .5786686f, 128, 64, "Horse2GUI", 1.07f, .5786686f, 128, 64, "Horse3GUI", 1.07f, .5786686f, 128, 64,
		"Horse4GUI", 1.07f, .5786686f, 128, 64, "Horse5GUI", 1.07f, .5786686f, 128, 64, "Horse6GUI", 1.07f, .5786686f, 128, 64,
		"next", .9012551f, -.13f, 128, 64, "previous", -.13f, -.13f, 128, 64, "selectHorseBoard", .1832552f, .99f, 512, 128,
		"Selectionplay", .44f, -.49f, 128, 64, "SelectionHome", .599f, -.49f, 128, 64, "SelectionStore", .36f, -.49f, 128, 64,
		"SettingsBoard", .09f, 1.1f, 512, 256, "settingTitle", 1.08f, .92f, 256, 64, "SettingsHome", .26f, -.33f, 128, 64,
		"moregamesSett", .43f, -.33f, 128, 64, "soundOn", .6f, -.33f, 128, 64,
		"StoreBoard", .09f, 1.07f, 512, 256, "StoreTitle", 1.29f, .97f, 256, 64, "BuyNoAds", -.34f, .12f, 128, 64,
		"BuyHorses", 1.31f, .12f, 128, 64, "StoreHome", .38f, -.28f, 128, 64, "moregamesStore", .53f, -.28f, 128, 64 };

	/// <summary>
	/// The HUD textures are parented to the GUI object in Game. swipeToJump and tiltToControl start
	/// at y -0.3, below the screen, and the first-run help raises them to 0.17 (GameTests).
	/// </summary>
	static readonly object[] hudTextures = {
		"distanceBoard", .02f, .88f, 128, 64, "cionsBoard", .2f, .88f, 128, 64, "pauseButton", .92f, .88f, 64, 64,
		"swipeToJump", .56f, -.3f, 256, 128, "tiltToControl", .56f, -.3f, 256, 128 };

	/// <summary>
	/// Panel loads the try-again, pause and save-me tables each under one parent object, so a
	/// script can show or hide a whole overlay at once.
	/// </summary>
	static readonly object[] tryAgainTextures = {
		"tryaAgainBoard", .3f, .3f, 512, 256, "TryAgainReset", .35f, .35f, 128, 64, "TryAgainHome", .5f, .35f, 128, 64,
		"shareOnFb", .65f, .35f, 128, 64, "TryAgainMore", .5f, .5f, 128, 64 };

	static readonly object[] pauseTextures = {
		"pauseBoard", .3f, .3f, 512, 256, "pauseReset", .35f, .45f, 128, 64, "pauseHome", .55f, .45f, 128, 64, "pauseMore", .45f, .6f, 128, 64 };

	static readonly object[] saveMeTextures = { "saveMeBoard", .4f, .6f, 256, 128, "saveMePlay", .45f, .65f, 128, 64 };

	// The x of the three lanes (LoopTrackCs.coinPos).
	static readonly float[] lanes = { 10, 0, -10 };

	public static void Register()
	{
		// "Menu" and "cartMenu" build the same scene. The Home buttons of the pause and try-again
		// panels load "cartMenu" through the loading scene, and the tests then find the menu's
		// HorseSelection object.
		Engine.RegisterScene("Menu", Menu);
		Engine.RegisterScene("cartMenu", Menu);
		Engine.RegisterScene("LoadingScene", LoadingScene);
		Engine.RegisterScene("Game", Game);
		Engine.RegisterScene("CharacterSelection", CharacterSelection);
		Engine.RegisterScene("StorePage", StorePage);
		Engine.RegisterScene("Settings", Settings);
		// These two 1 by 1 textures are registered by name only, so a script that looks up
		// PlayButton or BuyButton gets an object with that name.
		Engine.RegisterAsset("PlayButton", new Texture2D(1, 1) { name = "PlayButton" });
		Engine.RegisterAsset("BuyButton", new Texture2D(1, 1) { name = "BuyButton" });
		// Six horse templates, registered as assets Player1 to Player6 and not placed in a scene.
		// The game spawns the one named by characterSelTween.charSelected, so choosing Player3
		// shows HorseModel3 (GameTests).
		for (int i = 1; i <= 6; i++)
		{
			GameObject horse = new GameObject("Player" + i);
			horse.tag = "Player";
			horse.AddComponent<Animator>();
			horse.AddComponent<BoxCollider>().size = new Vector3(4, 4, 6);
			horse.AddComponent<PlyerMStright>();
			Make("HorseModel" + i, horse.transform, 0, 0, 0);
			Engine.RegisterAsset("Player" + i, horse);
		}
	}

	static void Menu()
	{
		// HorseSelectionTween gets two views of each horse. horse1 to horse6 are the holders it
		// slides along z: the chosen one ends at -15 and the others stay at 200. horsesArray holds
		// the child models, whose Animator takes the "run" flag.
		HorseSelectionTween menu = Make("HorseSelection", null, 0, 0, 0).AddComponent<HorseSelectionTween>();
		GameObject[] horses = new GameObject[6];
		menu.horsesArray = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			horses[i] = Make("horse" + (i + 1), null, 75, -2.2f, 200);
			menu.horsesArray[i] = Make("horseModel" + (i + 1), horses[i].transform, 0, 0, 0);
			menu.horsesArray[i].AddComponent<Animator>();
		}
		menu.horse1 = horses[0]; menu.horse2 = horses[1]; menu.horse3 = horses[2];
		menu.horse4 = horses[3]; menu.horse5 = horses[4]; menu.horse6 = horses[5];
		Textures(menuTextures, null);
		Make("MenuRoads", null, 0, 0, 0).AddComponent<trainGameLoopMenu>();
		// Four road pieces 2000 apart, at z -1000, 1000, 3000 and 5000. trainGameLoopMenu moves
		// them toward -z at 120 a second, so mainRoad1 is at -1120 after 1 s, and wraps them
		// round.
		for (int i = 1; i <= 4; i++) Make("mainRoad" + i, null, 0, -3, -3000 + 2000 * i);
		Make("mess", null, 0, 0, 0).AddComponent<mess>();
	}

	static void LoadingScene()
	{
		// Loading opens the scene named in Loading.levelName. The picker's play button sets it to
		// "Game", and the game arrives about 0.05 s later (MenuTests).
		Make("Loading", null, 0, 0, 0).AddComponent<Loading>();
		Make("testingRandom", null, 0, 0, 0).AddComponent<testingRandom>();
	}

	static void Game()
	{
		// The follow camera starts 70 behind and 10 above the origin. During a run it stays 20 to
		// 50 units behind the player (GameTests).
		Camera(0, 10, -70).AddComponent<SmoothFollowCs>();
		GameObject loop = Make("LoopTrack", null, 0, 0, 0);
		// LoopTrackCs plays PlayAreaSound and tryagainSound on this AudioSource of its own object,
		// so the source must stay on LoopTrack.
		loop.AddComponent<AudioSource>();
		LoopTrackCs track = loop.AddComponent<LoopTrackCs>();
		track.PlayAreaSound = Clip("PlayAreaSound");
		track.tryagainSound = Clip("tryagainSound");
		Make("gameConfigs", null, 0, 0, 0).AddComponent<gameConfigs>();

		GameObject hud = Make("GUI", null, 0, 0, 0);
		hud.AddComponent<Gui_PlayArea>();
		track.GUIobject = hud;
		Textures(hudTextures, hud.transform);
		// The HUD texts sit along the top in viewport fractions: distance and best distance at the
		// left, coins at 0.23 and keys at 0.4. The scripts write plain numbers into them, such as
		// "15" for coins.
		track.distanceTravelled = Text("distanceTravelled", .05f, .95f, hud);
		track.coinsCollected = Text("coinsCollected", .23f, .95f, hud);
		track.bestDistance = Text("bestDistance", .05f, .9f, hud);
		track.totalKeysAva = Text("totalKeysAva", .4f, .95f, hud);
		track.TryAgainGUI = Panel("TryAgainGUI", tryAgainTextures);
		track.pauseGUI = Panel("pauseGUI", pauseTextures);
		track.saveMeGUI = Panel("saveMeGUI", saveMeTextures);
		// The help textures are 100 by 100 and are not in a table, because each one is assigned to
		// its own field.
		track.help1 = Gui("help1", .45f, .3f, 100, 100, null);
		track.help2 = Gui("help2", .9f, .4f, 100, 100, null);
		track.help3 = Gui("help3", .9f, .4f, 100, 100, null);
		track.snowFall = Make("snowFall", null, 0, 20, 0);
		track.rainFall = Make("rainFall", null, 0, 20, 0);

		// Two sections that leapfrog; the second waits behind until the first frame puts it ahead.
		track.TrackGroup2 = new GameObject[2];
		track.ObstacleSet = new GameObject[2];
		track.coinSet = new GameObject[2];
		LoopTrackCs.Tracks[] tracks = new LoopTrackCs.Tracks[2];
		for (int s = 0; s < 2; s++)
		{
			// The second section starts 4766 behind, which is one section length. On the first
			// frame it is moved to +4766. When the player passes the end of the first section,
			// that section moves to 9532, twice the length (GameTests).
			GameObject section = track.TrackGroup2[s] = Make("TrackSection" + (s + 1), null, 0, 0, s == 0 ? 0 : -4766);
			// boosterPlaces is left empty. Each section gets five themes and five key places, one
			// per theme number, and only one theme per section is shown at a time.
			tracks[s] = new LoopTrackCs.Tracks { themes = new GameObject[5], keyPlaces = new Transform[5], boosterPlaces = new Transform[0] };
			for (int t = 0; t < 5; t++)
			{
				tracks[s].themes[t] = Make("theme" + (t + 1), section.transform, 0, 0, 0);
				// t % 3 walks the lanes, so the key places lie at x 10, 0, -10, 10, 0 and z 1200,
				// 1700, 2200, 2700, 3200. After a leapfrog the Key is moved to the key place of
				// the chosen theme.
				tracks[s].keyPlaces[t] = Make("keyPlace" + (t + 1), section.transform, lanes[t % 3], 2, 1200 + 500 * t).transform;
			}
			// Obstacles keep out of the middle lane until LoopTrackCs spreads them.
			track.ObstacleSet[s] = Make("Obstacles" + (s + 1), section.transform, 0, 0, 0);
			// k == 1 puts the middle obstacle in the left lane, giving x 10, -10, 10 at z 1000,
			// 2000, 3000, each 6 wide. A horse steered into the right lane from the start
			// therefore meets the obstacle at z 1000.
			for (int k = 0; k < 3; k++)
				Box("obstacle", track.ObstacleSet[s].transform, k == 1 ? -10 : 10, 2, 1000 + 1000 * k, new Vector3(6, 4, 2));
			// A coin set sits at its coins: it brings them back once the player is 500 past it.
			track.coinSet[s] = Make("Coins" + (s + 1), section.transform, 0, 0, 200);
			track.coinSet[s].AddComponent<coinsVisibleCheck>();
			// The first five coins run down the middle lane at local z 0 to 40, which is world 200
			// to 240 in the first section. The next five run along x 10 at local z 300 to 340. A
			// horse left in the middle lane collects exactly five in its first 3 s.
			for (int k = 0; k < 10; k++)
				Box("coin", track.coinSet[s].transform, k < 5 ? 0 : 10, 2, k < 5 ? 10 * k : 250 + 10 * k, new Vector3(2, 2, 2)).gameObject.AddComponent<cointRotation>();
		}
		track.track1 = tracks[0];
		track.track2 = tracks[1];
		Transform firstSection = track.TrackGroup2[0].transform;
		// All fifteen theme pickups share one spot, local (0, 2, 800) in the first section. The
		// tests expect them all hidden at the start, and after a leapfrog only those ending in the
		// chosen theme number are shown.
		track.keyTheme1 = Pickup("keyTheme1", firstSection, true); track.keyTheme2 = Pickup("keyTheme2", firstSection, true);
		track.keyTheme3 = Pickup("keyTheme3", firstSection, true); track.keyTheme4 = Pickup("keyTheme4", firstSection, true);
		track.keyTheme5 = Pickup("keyTheme5", firstSection, true);
		track.powerTheme1 = Pickup("powerTheme1", firstSection, null); track.powerTheme2 = Pickup("powerTheme2", firstSection, null);
		track.powerTheme3 = Pickup("powerTheme3", firstSection, null); track.powerTheme4 = Pickup("powerTheme4", firstSection, null);
		track.powerTheme5 = Pickup("powerTheme5", firstSection, null);
		track.magnetTheme1 = Pickup("magnetTheme1", firstSection, false); track.magnetTheme2 = Pickup("magnetTheme2", firstSection, false);
		track.magnetTheme3 = Pickup("magnetTheme3", firstSection, false); track.magnetTheme4 = Pickup("magnetTheme4", firstSection, false);
		track.magnetTheme5 = Pickup("magnetTheme5", firstSection, false);
		// The loose Key lies in the right lane at z 600 and the magnet in the middle lane at z
		// 4500. Steering right takes the key after about 7 s, and running straight reaches the
		// magnet after about 45 s.
		track.Key = Pickup("Key", null, true);
		track.Key.transform.position = new Vector3(10, 2, 600);
		track.magnet = Pickup("magnet", null, false);
		track.magnet.transform.position = new Vector3(0, 2, 4500);
		// booster is a plain object with no collider, unlike the pickups.
		track.booster = Make("booster", null, 0, 2, 900);
		// The first run starts at PlayerStartPos (z -50). Later loads in the same session start at
		// PlayerPos2 (z 0), as GameTests checks.
		Make("AJ", null, 0, 0, 0);
		Make("PlayerPos2", null, 0, 2, 0);
		Make("PlayerStartPos", null, 0, 2, -50);

		// This second AudioSource carries runningClip while the horse is on the ground and
		// jumpClip on landing, apart from LoopTrack's music.
		GameObject sounds = Make("RunAndJumpSound", null, 0, 0, 0);
		sounds.AddComponent<AudioSource>();
		runAndJumpSound runAndJump = sounds.AddComponent<runAndJumpSound>();
		runAndJump.runningClip = Clip("runningClip");
		runAndJump.jumpClip = Clip("jumpClip");
	}

	// Colliders sit in front of a camera whose view is 12.8 by 7.2 units, so at 1280 by 720 a
	// unit is 100 pixels and (x, y) in the world is pixel (640 + 100 x, 360 + 100 y).
	static void CharacterSelection()
	{
		Camera(0, 0, -10);
		characterSelTween select = Make("CharacterSelection", null, 0, 0, 0).AddComponent<characterSelTween>();
		select.CharGroup = Make("CharGroup", null, 0, 0, 0);
		select.place = new Transform[7];
		select.MainChars = new GameObject[7];
		select.priceArray = new GameObject[7];
		select.titleArray = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			// Seven slots 1.5 apart, from x -4.5 to 4.5. The place transforms stand at z 5, and
			// each character box carries its price 1 below and its title 1 above.
			select.place[i] = Make("place" + (i + 1), null, -4.5f + 1.5f * i, 0, 5).transform;
			select.MainChars[i] = Box("Ch" + (i + 1), select.CharGroup.transform, -4.5f + 1.5f * i, 0, 0, Vector3.one).gameObject;
			select.priceArray[i] = Make("price" + (i + 1), select.MainChars[i].transform, 0, -1, 0);
			select.titleArray[i] = Make("title" + (i + 1), select.MainChars[i].transform, 0, 1, 0);
		}
		select.home = Gui("homeButton", .45f, .85f, 128, 128, null);
		Make("playOrBuys", null, 0, -2.5f, 0).AddComponent<Renderer>();
		Text("TotalCoins", .8f, .95f, null);
		// By the pixel rule above, at 1280 by 720 the corner boxes sit at pixel (90, 640) for
		// home, (1190, 640) for StoreButton, (90, 80) for Prev and (1190, 80) for Nxt.
		Box("home", null, -5.5f, 2.8f, 0, Vector3.one);
		Box("StoreButton", null, 5.5f, 2.8f, 0, Vector3.one);
		Box("Prev", null, -5.5f, -2.8f, 0, Vector3.one);
		Box("Nxt", null, 5.5f, -2.8f, 0, Vector3.one);
	}

	static void StorePage()
	{
		Camera(0, 0, -10);
		store_tween store = Make("Store", null, 0, 0, 0).AddComponent<store_tween>();
		Gui("Touch_tex", .5f, .5f, 100, 100, null);
		store.TargetObject = Make("StoreList", null, 0, 0, 0);
		// The store's only box collider is Home, in the top-left corner at pixel (90, 640).
		Box("Home", null, -5.5f, 2.8f, 0, Vector3.one);
	}

	static void Settings()
	{
		Camera(0, 0, -10);
		Make("Settings", null, 0, 0, 0).AddComponent<settings>();
		Gui("mute", .8f, .6f, 64, 64, null);
		// soundIcon stands 2 units right of centre, which is 200 pixels by the rule given above
		// CharacterSelection.
		Make("soundIcon", null, 2, 0, 0).AddComponent<rotateMe>();
		Box("Home", null, -5.5f, 2.8f, 0, Vector3.one);
	}

	static GameObject Make(string name, Transform parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		// The parent is set before localPosition, so x, y and z are relative to the parent. In the
		// other order, Unity would keep (x, y, z) as the world position when parenting. With a
		// null parent they are world coordinates.
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Camera(float x, float y, float z)
	{
		GameObject go = Make("MainCamera", null, x, y, z);
		go.tag = "MainCamera";
		// 3.6 is half of the 7.2-unit view height. The MainCamera tag is what Camera.main looks
		// for.
		go.AddComponent<Camera>().orthographicSize = 3.6f;
		return go;
	}

	// A GUI texture at scale 0, so that it is drawn at its pixel inset's size.
	static GUITexture Gui(string name, float x, float y, float width, float height, Transform parent)
	{
		// x and y are viewport fractions. The inset starts at (0, 0), so the texture's lower-left
		// corner sits at (x, y). The authored size is for a 1280-wide screen and is scaled with
		// the width at run time, e.g. 200 by 100 becomes 300 by 150 at 1920 (MenuTests).
		GameObject go = Make(name, parent, x, y, 0);
		go.transform.localScale = Vector3.zero;
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0, 0, width, height);
		return texture;
	}

	static void Textures(object[] table, Transform parent)
	{
		// The table is read five values at a time and unboxed by position. Every entry must
		// therefore be a string, two floats and two ints. Writing 0 where a float belongs
		// (leaderboards needs 0f) throws InvalidCastException, and a missing value shifts every
		// later entry.
		for (int i = 0; i < table.Length; i += 5)
			Gui((string)table[i], (float)table[i + 1], (float)table[i + 2], (int)table[i + 3], (int)table[i + 4], parent);
	}

	static GameObject Panel(string name, object[] table)
	{
		GameObject panel = Make(name, null, 0, 0, 0);
		Textures(table, panel.transform);
		return panel;
	}

	static GUIText Text(string name, float x, float y, GameObject parent)
	{
		// parent is a GameObject here, not a Transform. Unity's null test on it lets the texts of
		// the other scenes sit at the top level.
		return Make(name, parent ? parent.transform : null, x, y, 0).AddComponent<GUIText>();
	}

	static BoxCollider Box(string name, Transform parent, float x, float y, float z, Vector3 size)
	{
		BoxCollider box = Make(name, parent, x, y, z).AddComponent<BoxCollider>();
		box.size = size;
		return box;
	}

	// A key (Booster and rotateKey), a magnet (Booster) or, with null, a power pickup.
	static GameObject Pickup(string name, Transform parent, bool? key)
	{
		// Every pickup is a 3 by 3 by 3 box at local (0, 2, 800). Game then moves Key and magnet
		// to their own places.
		GameObject pickup = Box(name, parent, 0, 2, 800, new Vector3(3, 3, 3)).gameObject;
		if (key != null) pickup.AddComponent<Booster>();
		if (key == true) pickup.AddComponent<rotateKey>();
		return pickup;
	}

	static AudioClip Clip(string name)
	{
		// A blank clip with only a name, which the tests read back to tell which sound is set.
		return new AudioClip { name = name };
	}
}

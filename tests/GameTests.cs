/*
 * Plays the Game scene that Scenes.Game builds, through Play constructed with that scene name.
 * Scripted tilts, drags, taps and waits go in, and positions, sounds, panels and the statics of
 * LoopTrackCs, PlyerMStright, Booster and Gui_PlayArea are asserted. The waits follow the scene's
 * layout: the horse starts near z -50 at about 101 units a second. That takes it to the key at z
 * 600 in about 7 s, the first obstacle at z 1000 in about 10.5 s and the magnet at z 4500 in about
 * 45 s.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	/// <summary>
	/// Fifteen names, key, power and magnet for themes 1 to 5 in turn, matching the pickups
	/// Scenes.Game places in the first section.
	/// </summary>
	static readonly string[] pickups = Enumerable.Range(1, 5).SelectMany(i => new[] { "keyTheme" + i, "powerTheme" + i, "magnetTheme" + i }).ToArray();

	public GameTests() : base("Game") { }

	static Vector3 Player { get { return At("Player"); } }

	static AudioSource Sound(string name)
	{
		return Find(name).audio;
	}

	// Keeps to the middle lane past the key at z 600, then steers right into the obstacle at 1000.
	static void CrashWithoutTheKey()
	{
		// Held in the middle, the horse passes the key at z 600 after about 6.4 s. Tilt 1 then
		// reaches x 10 within a second, and the obstacle at x 10, z 1000 is met before the last 4
		// s run out.
		Run("wait 7", "tilt 1", "wait 4");
	}

	[Fact]
	public void GameStartsWithTheChosenHorseMusicAndHiddenPanels()
	{
		// 0.02 s is enough for the first frame. By then the horse has spawned at PlayerStartPos (z
		// -50) and moved about 2 units.
		Wait(0.02f);
		Assert.Equal("PlayAreaSound", Sound("LoopTrack").clip.name);
		Assert.True(Sound("LoopTrack").isPlaying && Sound("LoopTrack").loop);
		Assert.Equal(0.3f, Sound("LoopTrack").volume);
		Assert.NotNull(Find("HorseModel1"));
		Assert.InRange(Player.z, -50f, -45f);
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.IsAppStart));
		Assert.False(Find("TryAgainGUI").activeSelf || Find("pauseGUI").activeSelf || Find("saveMeGUI").activeSelf);
		Assert.All(pickups, name => Assert.False(Find(name).activeSelf));
		Assert.Single(LoopTrackCs.mee.track1.themes, theme => theme.activeSelf);
	}

	[Fact]
	public void TheFirstLoadSpawnsAtTheStartAndLaterOnesAtPlayerPos2WithTheChosenHorse()
	{
		Wait(0.02f);
		Assert.InRange(Player.z, -50f, -45f);
		// The chosen character is set before the reload, so the game spawns Player3, whose child
		// HorseModel3 is then found. IsAppStart is now "false", so the spawn is at PlayerPos2 (z
		// 0).
		characterSelTween.charSelected = "Player3";
		Run("load Game", "wait 0.02");
		Assert.InRange(Player.z, 0f, 5f);
		Assert.NotNull(Find("HorseModel3"));
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.IsAppStart));
	}

	[Fact]
	public void FirstRunHelpShowsOnceInSequence()
	{
		// tiltToControl rises from -0.3 to 0.17 by 2.7 s and goes down at about 5.2 s as
		// swipeToJump comes up. swipeToJump is down again by 8.2 s. After the reload none of the
		// help shows.
		Wait(2.7f);
		Assert.Equal(0.17f, At("tiltToControl").y, 3);
		Wait(2.5f);
		Assert.Equal(-0.3f, At("tiltToControl").y, 3);
		Assert.Equal(0.17f, At("swipeToJump").y, 3);
		Wait(3);
		Assert.Equal(-0.3f, At("swipeToJump").y, 3);
		Assert.Equal(0.5f, LoopTrackCs.mee.help1.transform.position.y, 3);
		Assert.Equal(0.2f, LoopTrackCs.mee.help2.transform.position.x, 3);
		Assert.Equal(0.5f, LoopTrackCs.mee.help3.transform.position.x, 3);
		Assert.Equal(0f, LoopTrackCs.mee.help3.color.a);
		Run("load Game", "wait 3");
		Assert.Equal(-0.3f, At("tiltToControl").y, 3);
		Assert.Equal(0.9f, LoopTrackCs.mee.help2.transform.position.x, 3);
	}

	[Fact]
	public void SectionsLeapfrogAheadSpeedUpAndAreRethemed()
	{
		Wait(0.02f);
		PlyerMStright horse = PlyerMStright.playerStraight;
		// Each leapfrog adds 1 to PlayerVelocity and 0.01 to anim.speed, giving 101 and 1.01 after
		// the first. The second leapfrog, at about 47 s, puts section 1 at 9532 and gives 102 and
		// 1.02.
		Assert.Equal(4766f, At("TrackSection2").z);
		Assert.Equal(101f, horse.PlayerVelocity);
		Assert.Equal(1.01f, horse.anim.speed, 4);
		Assert.Single(LoopTrackCs.mee.track2.themes, theme => theme.activeSelf);
		Wait(47);
		Assert.Equal(9532f, At("TrackSection1").z);
		Assert.Equal(102f, horse.PlayerVelocity);
		Assert.Equal(1.02f, horse.anim.speed, 4);
		// theme is the index the second leapfrog chose. Every shown pickup must end in theme + 1,
		// and the Key must stand at that theme's key place in section 2.
		int theme = Array.FindIndex(LoopTrackCs.mee.track1.themes, t => t.activeSelf);
		Assert.Single(LoopTrackCs.mee.track1.themes, t => t.activeSelf);
		Assert.All(pickups.Where(name => Find(name).activeSelf), name => Assert.EndsWith("" + (theme + 1), name));
		Assert.Equal(LoopTrackCs.mee.track2.keyPlaces[theme].position, At("Key"));
		Assert.True(Booster.checkRayCast);
		// The first three children of each obstacle set are the three obstacles from Scenes. After
		// the respread each one stands in a lane, and at least one is in the middle lane, which
		// Scenes never uses.
		Transform[] obstacles = LoopTrackCs.mee.ObstacleSet.SelectMany(g => Enumerable.Range(0, 3).Select(i => g.transform.GetChild(i))).ToArray();
		Assert.All(obstacles, o => Assert.Contains(o.position.x, new[] { 10f, 0f, -10f }));
		Assert.Contains(obstacles, o => o.position.x == 0);
	}

	[Fact]
	public void EachThemeNumberLightsOneThemeAndFiveToSevenNone()
	{
		Wait(0.02f);
		Type type = typeof(LoopTrackCs);
		GameObject[] themes = LoopTrackCs.mee.track1.themes;
		for (int theme = 0; theme < 8; theme++)
		{
			// randomTheme and restOfThemes are private, so reflection sets the number and calls
			// the method. Numbers 0 to 4 light theme t alone. Numbers 5 to 7 match no index, so
			// all five themes stay hidden.
			type.GetField("randomTheme", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(LoopTrackCs.mee, theme);
			type.GetMethod("restOfThemes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(LoopTrackCs.mee, new object[] { themes });
			for (int t = 0; t < 5; t++) Assert.Equal(t == theme, themes[t].activeSelf);
		}
	}

	[Fact]
	public void TiltSteersAcrossTheLanesAndASwipeUpJumps()
	{
		Wait(0.02f);
		Assert.Equal("runningClip", Sound("RunAndJumpSound").clip.name);
		// Full tilt for 1 s ends in the right lane at x 10. Half tilt the other way moves 15 units
		// a second, so 0.5 s gives 10 - 7.5 = 2.5.
		Run("tilt 1", "wait 1");
		Assert.Equal(10f, Player.x);
		Run("tilt -0.5", "wait 0.5", "tilt 0");
		Assert.Equal(2.5f, Player.x, 3);
		// Screen y grows upward, so a drag from y 200 to 400 is a swipe up. The run clip is
		// cleared in the air, and the horse is above y 8 at 0.3 s. It lands at y 2 by 1 s with the
		// jump clip playing, and runningClip returns 0.2 s later.
		Run("drag 640 200 640 400");
		Assert.False(PlyerMStright.mee.isGround);
		Assert.Null(Sound("RunAndJumpSound").clip);
		Wait(0.3f);
		Assert.True(Player.y > 8);
		Wait(0.7f);
		Assert.True(PlyerMStright.mee.isGround);
		Assert.Equal(2f, Player.y);
		Assert.Equal("jumpClip", Sound("RunAndJumpSound").clip.name);
		Wait(0.2f);
		Assert.Equal("runningClip", Sound("RunAndJumpSound").clip.name);
	}

	[Fact]
	public void OnlyASwipeUpFromTheGroundJumps()
	{
		// A downward swipe does nothing. Of two upward swipes only the first jumps, so the horse
		// is down again by 0.65 s.
		Run("drag 640 400 640 200");
		Assert.True(PlyerMStright.mee.isGround);
		Run("drag 640 200 640 400", "drag 640 200 640 400", "wait 0.65");
		Assert.True(PlyerMStright.mee.isGround);
		Assert.Equal(2f, Player.y);
	}

	[Fact]
	public void PauseFreezesAndMutesResumeRestoresAndHomeGoesToTheMenu()
	{
		Wait(0.5f);
		Tap("pauseButton");
		Assert.True(Find("pauseGUI").activeSelf);
		Assert.False(Find("pauseButton").activeSelf);
		// Pause sets timeScale and AudioListener.volume to 0, and the horse does not move for 1 s.
		// Resume sets both back to 1, and the horse covers over 40 units in 0.5 s.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		float z = Player.z;
		Wait(1);
		Assert.Equal(z, Player.z);
		Tap("pauseReset");
		Assert.False(Find("pauseGUI").activeSelf);
		Assert.True(Find("pauseButton").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Wait(0.5f);
		Assert.True(Player.z > z + 40);
		Tap("pauseButton");
		// Home on the pause panel restores time and sound before leaving, then goes through the
		// loading scene to "cartMenu", which Scenes builds as the menu.
		Tap("pauseHome");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("cartMenu", Loading.levelName);
		Wait(0.05f);
		Assert.NotNull(Find("HorseSelection"));
	}

	[Fact]
	public void ACrashStopsTheRunAndTryAgainReloadsTheGame()
	{
		// Without a key the crash shows only the try-again panel, stops the horse, switches the
		// music to tryagainSound and clears the run clip. The reload then starts between z 0 and
		// 10.
		CrashWithoutTheKey();
		Assert.True(Find("TryAgainGUI").activeSelf);
		Assert.False(Find("saveMeGUI").activeSelf);
		Assert.False(Find("pauseButton").activeSelf);
		Assert.Equal("tryagainSound", Sound("LoopTrack").clip.name);
		Assert.Null(Sound("RunAndJumpSound").clip);
		float z = Player.z;
		Wait(0.5f);
		Assert.Equal(z, Player.z);
		Tap("TryAgainReset");
		Wait(0.05f);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.InRange(Player.z, 0f, 10f);
		Assert.False(Find("TryAgainGUI").activeSelf);
	}

	[Fact]
	public void ACrashWithAKeyAlsoOffersSaveMeAndHomeGoesToTheMenu()
	{
		// Steering right at once takes the key at z 600 and then hits the obstacle at z 1000
		// holding one key, so save-me is offered beside try-again.
		Run("tilt 1", "wait 11");
		Assert.Equal(1, PlyerMStright.totalKeysNSR);
		Assert.True(Find("TryAgainGUI").activeSelf && Find("saveMeGUI").activeSelf);
		Tap("TryAgainHome");
		Wait(0.05f);
		Assert.NotNull(Find("HorseSelection"));
	}

	[Fact]
	public void SaveMeSpendsAKeyAndRunsOn()
	{
		Run("tilt 1", "wait 11");
		// Save me spends the key, in PlayerPrefs as well, and hides both panels. The camera sits
		// at x 10, y 10, 20 to 22 behind the horse, the music is back at volume 0.3, and the horse
		// runs on the ground.
		Tap("saveMePlay");
		Assert.Equal(0, PlyerMStright.totalKeysNSR);
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.keysNumber));
		Assert.False(Find("saveMeGUI").activeSelf || Find("TryAgainGUI").activeSelf);
		Assert.True(Find("pauseButton").activeSelf);
		Vector3 camera = SmoothFollowCs.mee.transform.position;
		Assert.Equal(new Vector3(10, 10, 0), new Vector3(camera.x, camera.y, 0));
		Assert.InRange(Player.z - camera.z, 20f, 22f);
		Assert.Equal("PlayAreaSound", Sound("LoopTrack").clip.name);
		Assert.Equal(0.3f, Sound("LoopTrack").volume);
		Assert.True(Sound("RunAndJumpSound").isPlaying && Sound("RunAndJumpSound").loop);
		float z = Player.z;
		Wait(1);
		Assert.True(Player.z > z + 90);
		Assert.Equal(2f, Player.y);
	}

	[Fact]
	public void ShareOnTheTryAgainPanelAsksTheShareService()
	{
		CrashWithoutTheKey();
		Assert.Contains("share was asked for", Printed(() => Tap("shareOnFb")));
	}

	[Fact]
	public void CoinsCountOnceEachWithAndWithoutTheMagnetAndComeBack()
	{
		Wait(0.02f);
		// The first five coins of the first section are the middle-lane row at z 200 to 240, so a
		// straight run has collected all five after 3 s. They are hidden and rotated, and come
		// back by 8 s, once the horse is 500 past their set.
		GameObject[] coins = Enumerable.Range(0, 5).Select(i => LoopTrackCs.mee.coinSet[0].transform.GetChild(i).gameObject).ToArray();
		Wait(3);
		Assert.Equal(5, Gui_PlayArea.gui.Coins);
		Assert.All(coins, coin => Assert.False(coin.activeSelf));
		Assert.NotEqual(Quaternion.identity, coins[0].transform.rotation);
		Wait(5);
		Assert.All(coins, coin => Assert.True(coin.activeSelf));
		Assert.Equal(5, Gui_PlayArea.gui.Coins);
		// By about 53 s the magnet, taken near 45 s, is on, and the count has reached 15. No coin
		// clones are left, and the HUD shows 15 coins and 0 keys.
		Wait(45);
		Assert.True(PlyerMStright.magnetEnabled);
		Assert.Equal(15, Gui_PlayArea.gui.Coins);
		Assert.Null(Find("coin(Clone)"));
		Assert.Equal("15", Find("coinsCollected").guiText.text);
		Assert.Equal("0", Find("totalKeysAva").guiText.text);
	}

	[Fact]
	public void AKeyPickupAddsASavedKey()
	{
		Run("tilt 1", "wait 7");
		Assert.Equal(1, PlyerMStright.totalKeysNSR);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.keysNumber));
		Assert.False(Find("Key").activeSelf);
		Assert.Equal("1", Find("totalKeysAva").guiText.text);
	}

	[Fact]
	public void AMagnetPickupTurnsTheMagnetOnForTenSeconds()
	{
		Wait(45.5f);
		Assert.True(PlyerMStright.magnetEnabled);
		Assert.False(Find("magnet").activeSelf);
		Wait(10);
		Assert.False(PlyerMStright.magnetEnabled);
	}

	[Fact]
	public void AfterAPickupNoneIsTakenUntilTheNextIsPlaced()
	{
		// After the key, tilt -1 for a third of a second brings the horse from x 10 back to 0, at
		// 30 units a second. Pickups stay disarmed, so the magnet is passed near 45.8 s without
		// being taken, and they are armed again within the next second.
		Run("tilt 1", "wait 7", "tilt -1", "wait 0.3333", "tilt 0");
		Assert.False(Booster.checkRayCast);
		Assert.Equal(0f, Player.x);
		Wait(38.5f);
		Assert.True(Find("magnet").activeSelf);
		Assert.False(PlyerMStright.magnetEnabled);
		Wait(1);
		Assert.True(Booster.checkRayCast);
	}

	[Fact]
	public void TheCameraFollowsThePlayerAndMeasuresTheDistance()
	{
		// distanceTraveled counts from the start line at z -50, so it stays within 2 of z + 50,
		// and the HUD shows its whole part.
		Wait(2);
		Assert.Same(Find("Player").transform, SmoothFollowCs.mee.target);
		float distance = SmoothFollowCs.mee.distanceTraveled;
		Assert.InRange(Player.z + 50 - distance, 0f, 2f);
		Assert.Equal("" + (int)distance, Find("distanceTravelled").guiText.text);
		Assert.InRange(Player.z - SmoothFollowCs.mee.transform.position.z, 20f, 50f);
	}

	[Fact]
	public void WeatherAndTheTryAgainSoundAreOfferedToCallers()
	{
		// snowTrue, rainFalse and the rest switch the weather objects at once. tryAgainSoun plays
		// the try-again clip once at full volume, not looped.
		Wait(0.02f);
		Assert.False(Find("snowFall").activeSelf);
		LoopTrackCs.mee.snowTrue();
		LoopTrackCs.mee.rainFalse();
		Assert.True(Find("snowFall").activeSelf);
		Assert.False(Find("rainFall").activeSelf);
		LoopTrackCs.mee.snowFalse();
		LoopTrackCs.mee.rainTrue();
		Assert.False(Find("snowFall").activeSelf);
		Assert.True(Find("rainFall").activeSelf);
		LoopTrackCs.mee.tryAgainSoun();
		Assert.Equal("tryagainSound", Sound("LoopTrack").clip.name);
		Assert.True(Sound("LoopTrack").isPlaying && !Sound("LoopTrack").loop);
		Assert.Equal(1f, Sound("LoopTrack").volume);
	}
}

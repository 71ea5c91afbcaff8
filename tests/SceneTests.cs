/*
 * Drives scenes through the Play base class with scripted taps, drags, presses, waits and scene
 * loads, then checks object state, button textures and which scene is loaded. Each test starts
 * from CharacterSelection. Screen coordinates follow the pixel mapping noted above the class.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Pixels for the colliders: at 1280 by 720 world (x, y) in front of these scenes' cameras is
// pixel (640 + 100 x, 360 + 100 y).
public class SceneTests : Play
{
	public SceneTests() : base("CharacterSelection") { }

	static string Texture()
	{
		return Find("playOrBuys").renderer.material.mainTexture.name;
	}

	[Fact]
	public void CharacterPickerSelectsDoublesSlidesAndLeaves()
	{
		// 790 and 490 are world x of 1.5 and -1.5, so the second tap decides the final selection.
		Run("wait 0.02", "tap 790 360", "tap 490 360");
		Assert.Equal(2, characterSelTween.index);
		Assert.Equal(new Vector3(2, 2, 2), Find("Ch3").transform.localScale);
		Assert.True(Find("price3").activeSelf && Find("title3").activeSelf);
		Assert.Equal(Vector3.one, Find("Ch4").transform.localScale);
		Assert.False(Find("price2").activeSelf || Find("title4").activeSelf);
		Assert.Equal(Vector3.one, Find("Ch5").transform.localScale);
		Assert.False(Find("price5").activeSelf || Find("title5").activeSelf);
		Assert.Equal("BuyButton", Texture());
		// The drag goes 600 pixels leftward, which is six world units, and advances the index by
		// one.
		Run("drag 900 300 300 300");
		Assert.Equal(3, characterSelTween.index);
		// 1190 by 80 is world (5.5, -2.8). The wait gives CharGroup time to slide one unit.
		Run("tap 1190 80", "wait 0.2");
		Assert.Equal(-1f, At("CharGroup").x, 3);
		Run("tap 90 80", "wait 0.2");
		Assert.Equal(0f, At("CharGroup").x, 3);
		Run("tap 1190 640");
		Assert.Equal("StorePage", Application.loadedLevelName);
		Run("load CharacterSelection", "wait 0.02", "tap 90 640");
		Assert.Equal("Menu", Application.loadedLevelName);
		Run("load CharacterSelection", "wait 0.02", "tap 640 676");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void CharacterPickerChecksLocksAndKeepsItsBounds()
	{
		// With two unlocked characters, index 0 shows PlayButton and index 6 shows BuyButton.
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 2);
		Run("wait 0.02", "tap 490 360");
		Assert.Equal("PlayButton", Texture());
		// The tap leaves the index at 1, so five drags reach 6.
		for (int i = 0; i < 5; i++) Run("drag 900 300 300 300");
		Assert.Equal(6, characterSelTween.index);
		Assert.Equal("BuyButton", Texture());
		// Seven drags backward from 6 must stop at 0.
		for (int i = 0; i < 7; i++) Run("drag 300 300 900 300");
		Assert.Equal(0, characterSelTween.index);
		Assert.Equal("PlayButton", Texture());
		// Six taps would reach -6, so -4 shows the slide is clamped.
		for (int i = 0; i < 6; i++) Run("tap 1190 80", "wait 0.2");
		Assert.Equal(-4f, At("CharGroup").x, 3);
	}

	[Fact]
	public void StoreListScrollsWhileDraggedAndIsClampedOnRelease()
	{
		// The press moves 100 pixels, which is one world unit, and the list is still held during
		// the wait.
		Run("load StorePage", "wait 0.02", "down 640 300", "down 640 400", "wait 0.5");
		Transform list = Find("StoreList").transform;
		Assert.Equal(6.5f, list.position.y, 3);
		Run("up 640 400");
		Assert.Equal(5.5f, list.position.y, 3);
		// This 300 pixel drag pushes the list past its limit, so release clamps it to -5.7.
		Run("down 640 400", "down 640 100", "wait 1", "up 640 100");
		Assert.Equal(-5.7f, list.position.y, 3);
		Run("tap 90 640");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsSizesTheMuteButtonAndGoesHome()
	{
		Run("load Settings", "wait 0.02");
		Assert.Equal(new Rect(0, 0, 1280 / 6f, 1280 / 6f), Find("mute").guiTexture.pixelInset);
		Run("tap 90 640");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SmallScriptsSpinAndPrintARandomTheme()
	{
		Run("load Settings", "wait 0.5");
		Quaternion spin = Find("soundIcon").transform.rotation;
		// z of 0.866 and w of 0.5 is a 120 degree turn about z.
		Assert.Equal(0.866f, spin.z, 3);
		Assert.Equal(0.5f, spin.w, 3);
		Run("load Game", "wait 1");
		// An absolute y of 1 means a half turn about y.
		Assert.Equal(1f, Math.Abs(Find("Key").transform.rotation.y), 3);
		Loading.levelName = "Settings";
		// LoadingScene should log a theme between 0 and 4, then open Loading.levelName.
		string printed = Printed(() => Run("load LoadingScene", "wait 0.02"));
		Assert.Matches(new Regex("^randomTheme :[0-4]$", RegexOptions.Multiline), printed);
		Assert.Equal("Settings", Application.loadedLevelName);
	}
}

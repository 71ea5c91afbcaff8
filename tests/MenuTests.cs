/*
 * Plays the Menu scene that Scenes.Menu builds, with timed waits and taps on named GUI textures.
 * It checks where the tweened textures and horses end up, which horse index and character name the
 * picker leaves, and how the scenes change. Most steps wait about 3 s after a tap so the tween can
 * finish before positions are read.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	public MenuTests() : base("Menu") { }

	/// <summary>
	/// The first 3 s let the menu's opening tween finish, and the second 3 s let the picker slide
	/// in.
	/// </summary>
	static void OpenPicker()
	{
		Wait(3);
		Tap("Menuplay");
		Wait(3);
	}

	[Fact]
	public void MenuOpensSizedWithTheFirstHorseRunningIn()
	{
		Wait(3.1f);
		Assert.Equal(new Rect(0, 0, 200, 100), Find("Menuplay").guiTexture.pixelInset);
		Assert.Equal(0.26f, At("Menuplay").y, 3);
		Assert.Equal(0.73f, At("horseTitle").y, 3);
		Assert.Equal(-15f, At("horse1").z, 3);
		Assert.Equal(1, HorseSelectionTween.horseIndex);
	}

	[Fact]
	public void TexturesAreSizedFromTheirAuthoredInsetToTheScreenWidth()
	{
		// 1920 is 1.5 times the 1280 authoring width, so 200 by 100 becomes 300 by 150 and 64 by
		// 256 becomes 96 by 384. The finally block puts 1280 by 720 back for later tests.
		Engine.SetScreen(1920, 1080);
		try
		{
			Run("load Menu", "wait 0.1");
			Assert.Equal(new Rect(0, 0, 300, 150), Find("Menuplay").guiTexture.pixelInset);
			Assert.Equal(new Rect(0, 0, 96, 384), Find("menuStick").guiTexture.pixelInset);
			Run("load Game", "wait 0.1");
			Assert.Equal(new Rect(0, 0, 96, 96), Find("pauseButton").guiTexture.pixelInset);
			Assert.Equal(new Rect(0, 0, 768, 384), Find("tryaAgainBoard").guiTexture.pixelInset);
		}
		finally
		{
			Engine.SetScreen(1280, 720);
		}
	}

	[Fact]
	public void MenuPlaySwapsTheMenuForThePickerAndChoosesTheHorse()
	{
		OpenPicker();
		Assert.Equal("Player1", characterSelTween.charSelected);
		Assert.Equal(-0.59f, At("Menuplay").y, 3);
		Assert.Equal(0.5632548f, At("Horse1GUI").x, 3);
		Assert.Equal(0.01866913f, At("next").y, 3);
		Assert.Equal(0.44f, At("Selectionplay").x, 3);
	}

	[Fact]
	public void PickerNextAndPreviousSwapCardsAndHorses()
	{
		OpenPicker();
		// next raises the index at once and sets the new model's run flag briefly. After 3 s card
		// 2 is in, card 1 is back at x 1.07, horse2 is at z -15 and horse1 is back at z 200.
		Tap("next");
		Assert.Equal(2, HorseSelectionTween.horseIndex);
		Assert.True(Find("horseModel2").GetComponent<Animator>().GetBool("run"));
		Wait(0.2f);
		Assert.False(Find("horseModel2").GetComponent<Animator>().GetBool("run"));
		Wait(3);
		Assert.Equal(0.5632548f, At("Horse2GUI").x, 3);
		Assert.Equal(1.07f, At("Horse1GUI").x, 3);
		Assert.Equal(-15f, At("horse2").z, 3);
		Assert.Equal(200f, At("horse1").z, 3);
		Assert.True(Find("previous").guiTexture.color.a > 0.99f);
		Tap("previous");
		Assert.Equal(1, HorseSelectionTween.horseIndex);
		Wait(3.2f);
		Assert.Equal(0.5632548f, At("Horse1GUI").x, 3);
		Assert.Equal(-15f, At("horse1").z, 3);
		Assert.True(Find("previous").guiTexture.color.a < 0.11f);
	}

	[Fact]
	public void PickerStepsOncePerLockoutWithinOneToSixAndTheMenuTakesTheIndex()
	{
		// The first previous and next after opening change nothing. After that each 3 s wait
		// allows one step for two taps, up to 6, where next does nothing and is faded. Menuplay
		// then takes index 6 as Player6.
		OpenPicker();
		Tap("previous");
		Tap("next");
		Assert.Equal(1, HorseSelectionTween.horseIndex);
		for (int step = 2; step <= 6; step++)
		{
			Wait(3);
			Tap("next");
			Tap("next");
			Assert.Equal(step, HorseSelectionTween.horseIndex);
		}
		Wait(3);
		Tap("next");
		Assert.Equal(6, HorseSelectionTween.horseIndex);
		Assert.True(Find("next").guiTexture.color.a < 0.11f);
		Tap("SelectionHome");
		Wait(3);
		Tap("Menuplay");
		Assert.Equal("Player6", characterSelTween.charSelected);
	}

	[Fact]
	public void PickerPlayOpensTheGameThroughTheLoadingScene()
	{
		OpenPicker();
		Tap("next");
		Wait(3.5f);
		Tap("Selectionplay");
		Assert.Equal("Game", Loading.levelName);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Wait(0.05f);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.NotNull(Find("HorseModel2"));
		Assert.Null(Find("HorseModel1"));
	}

	[Fact]
	public void SettingsAndStorePanelsComeInAndGoHome()
	{
		Wait(3);
		Tap("MenuSetting");
		Wait(3);
		Assert.Equal(0.02000046f, At("SettingsHome").y, 3);
		Assert.Equal(-0.48f, At("MenuSetting").y, 3);
		Tap("SettingsHome");
		Wait(3);
		Assert.Equal(-0.33f, At("SettingsHome").y, 3);
		Assert.Equal(0.26f, At("Menuplay").y, 3);
		Tap("MenuStore");
		Wait(3);
		Assert.Equal(0.6199999f, At("BuyHorses").x, 3);
		Tap("StoreHome");
		Wait(3);
		Assert.Equal(1.31f, At("BuyHorses").x, 3);
		Assert.Equal(0.26f, At("Menuplay").y, 3);
		Tap("Menuplay");
		Wait(3);
		Tap("SelectionStore");
		Wait(3);
		Assert.Equal(0.02000046f, At("StoreHome").y, 3);
		Assert.Equal(-0.49f, At("Selectionplay").y, 3);
		Tap("StoreHome");
		Wait(3);
		Tap("Menuplay");
		Wait(3);
		Tap("SelectionHome");
		Wait(3);
		Assert.Equal(0.26f, At("Menuplay").y, 3);
		Assert.Equal(1.07f, At("Horse1GUI").x, 3);
	}

	[Fact]
	public void APressSqueezesTheButtonAndEveryReleaseSpringsItBack()
	{
		Wait(3);
		Rect r = Find("Menuplay").guiTexture.GetScreenRect();
		// r.x + 100, r.y + 50 is the middle of the 200 by 100 inset. The press shrinks only that
		// button, and a release far from it still restores scale 0.
		Run("down " + (int)(r.x + 100) + " " + (int)(r.y + 50), "wait 0.2");
		Assert.Equal(new Vector3(-0.05f, -0.08f, 0), Find("Menuplay").transform.localScale);
		Assert.Equal(Vector3.zero, Find("MenuStore").transform.localScale);
		Run("up 10 400", "wait 0.2");
		Assert.Equal(Vector3.zero, Find("Menuplay").transform.localScale);
		Assert.Equal(0.26f, At("Menuplay").y, 3);
	}

	[Fact]
	public void MenuRoadsMoveTowardMinusZAndWrap()
	{
		// The roads move 120 units a second, so mainRoad2 goes from 1000 to -1184 in 18.2 s. By
		// then mainRoad1 has wrapped forward to 4527.
		Wait(1);
		Assert.Equal(-1120f, At("mainRoad1").z);
		Wait(17.2f);
		Assert.Equal(4527f, At("mainRoad1").z);
		Assert.Equal(-1184f, At("mainRoad2").z);
	}
}

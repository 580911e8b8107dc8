/*
 * Drives the menu scenes through the GameTest harness. Run issues scripted commands such as load,
 * tap, back and wait, and returns the log lines they produce; Named and Get find scene objects and
 * their components. The tests check the PlayerPrefs ad counters and saved level, the
 * StaticVariables horse and level fields, and which scene each button loads. Tests that tap
 * main-menu objects without a load command depend on the scene the harness opens before each test.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LaunchResetsTheAdCountersAndOpensTheMainMenu()
	{
		// Both counters start nonzero so that the reset on launch can be seen.
		PlayerPrefs.SetInt("SplashAd", 5);
		PlayerPrefs.SetInt("AlterAd", 2);
		Player.Start();
		Assert.Equal(0, PlayerPrefs.GetInt("SplashAd"));
		// MainMenuClickListeners has started: the reset 0 has already stepped to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("AlterAd"));
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuButtonsBackKeyAndAlternatingAds()
	{
		// After launch AlterAd is 1, and each main menu load toggles it, so it goes to 2 here and
		// back to 1 on the next load.
		Run("load MainMenuScene");
		Assert.Equal(2, PlayerPrefs.GetInt("AlterAd"));
		Run("load MainMenuScene");
		Assert.Equal(1, PlayerPrefs.GetInt("AlterAd"));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.horsecarriage", Run("tap RateUs"));
		// On the main menu the back key calls the native exit dialog instead of loading a scene.
		Assert.Contains("com.unity.exitdialog.MainActivity ShowExitDialog", Run("back"));
		float logoY = Named("Logo").transform.localPosition.y;
		Run("wait 0.5");
		// The logo moves down over half a second and stays above 2.
		Assert.InRange(Named("Logo").transform.localPosition.y, 2f, logoY - 0.1f);
		Vector3 aim = Named("HorsePivot").transform.position - Named("Main Camera").transform.position;
		// The camera is aimed at HorsePivot. The vectors are compared as strings so that ToString
		// rounding hides small float error.
		Assert.Equal((aim * (1f / aim.magnitude)).ToString(), Named("Main Camera").transform.forward.ToString());
		// The click sounds before the load, and bgMusic starts in the new scene.
		Assert.Equal(new[] { "Play buttonClick", "LoadLevel HorseSelection", "Play bgMusic" }, Run("tap Play"));

		Run("load MainMenuScene");
		Get<MainMenuClickListeners>("MainMenu").PlayBtnClick();
		Get<MainMenuClickListeners>("MainMenu").RateUsBtnClick();
		string[] lines = Run("wait 0.1");
		// The handlers are called back to back, yet the scene load comes after both the
		// interstitial and the URL, so the load is deferred until the wait.
		Assert.Equal(new[] { "ShowInterstitial YOUR_ADMOB_INTERSTITIAL_ID", "OpenURL https://play.google.com/store/apps/details?id=com.example.horsecarriage", "LoadLevel HorseSelection" }, lines[..3]);
	}

	[Fact]
	public void SoundSwitchStopsAndRestartsTheMusicAndSwapsTheIcon()
	{
		// The first AudioSource on HudCamera carries the menu music.
		AudioSource music = Named("HudCamera").GetComponents<AudioSource>()[0];
		Run("tap Sound");
		Assert.False(StaticVariables.soundsEnabled);
		Assert.Equal("Mute", Get<SpriteRenderer>("Sound").sprite.name);
		Assert.False(music.isPlaying);
		// While sound is off the click is silent too.
		Assert.DoesNotContain("Play buttonClick", Run("tap Play"));

		// The mute setting outlives the reload because soundsEnabled is static.
		Run("load MainMenuScene");
		Assert.Equal("Mute", Get<SpriteRenderer>("Sound").sprite.name);
		Get<MainMenuClickListeners>("MainMenu").SoundBtnClick();
		Assert.True(StaticVariables.soundsEnabled);
		Assert.Equal("Sound", Get<SpriteRenderer>("Sound").sprite.name);
		Assert.True(Named("HudCamera").GetComponents<AudioSource>()[0].isPlaying);
	}

	[Fact]
	public void HorseSelectionStepsTheHorseAndPansTheCamera()
	{
		// Starting from horse 1, two Forward taps reach horse 3. That is the last horse, so
		// Forward is hidden.
		Run("load HorseSelection", "tap Forward", "tap Forward");
		Assert.Equal(3, StaticVariables.HorseId);
		Assert.False(Named("Forward").activeSelf);
		Assert.True(Named("Backward").activeSelf);
		// The hidden arrow at the end cannot be pressed.
		Assert.Equal(new[] { "no active object to tap: Forward" }, Run("tap Forward"));
		float x = Named("Main Camera").transform.localPosition.x;
		Run("wait 1");
		// Over one second the camera pans right by at least one unit and stops at the given bound.
		Assert.InRange(Named("Main Camera").transform.localPosition.x, x + 1f, -1305.06f);
		Run("tap Backward", "tap Backward");
		Assert.Equal(1, StaticVariables.HorseId);
		Assert.False(Named("Backward").activeSelf);
		Assert.Contains("LoadLevel ModeSelection", Run("tap Select"));
		Assert.Contains("LoadLevel MainMenuScene", Run("load HorseSelection", "tap Back"));
	}

	[Fact]
	public void HorseIdOutsideOneToThreeKeepsArrowsCameraAndDefaultSkins()
	{
		Run("load HorseSelection", "tap Forward");
		// The id is forced past 3, so the camera target and the arrow states stay as they are.
		StaticVariables.HorseId = 4;
		Vector3 camera = Named("Main Camera").transform.localPosition;
		Run("wait 1");
		Assert.Equal(camera, Named("Main Camera").transform.localPosition);
		Assert.True(Named("Forward").activeSelf && Named("Backward").activeSelf);

		Run("load Levels");
		// With no matching horse id, neither the horse nor the carriage gets a texture.
		Assert.Null(Get<Renderer>("HorseMesh").material.mainTexture);
		Assert.Null(Get<Renderer>("Carriage").material.mainTexture);
	}

	[Fact]
	public void LevelSelectionOnAFreshSaveOpensLevelOne()
	{
		Run("load LevelSelection");
		// On a fresh save one level is unlocked. Only that level loses its Dark overlay and keeps
		// its collider enabled.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.False(Named("Dark1").activeSelf);
		Assert.True(Named("Dark2").activeSelf);
		Assert.True(Get<BoxCollider>("Level1").enabled);
		Assert.False(Get<BoxCollider>("Level2").enabled);
		string[] lines = Run("tap Level1");
		Assert.Equal(1, StaticVariables.LevelCounter);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
		// A level tap writes the same number to LevelCounter, SelectedLevel and currentLevel, then
		// plays the click, shows an interstitial and loads Levels.
		Assert.Equal(new[] { "Play buttonClick", "ShowInterstitial YOUR_ADMOB_INTERSTITIAL_ID", "LoadLevel Levels" }, lines[..3]);
		Assert.Contains("LoadLevel ModeSelection", Run("load LevelSelection", "tap Back"));
		// The Back button and the back key both return to ModeSelection.
		Assert.Contains("LoadLevel ModeSelection", Run("load LevelSelection", "back"));
	}

	[Fact]
	public void LockedLevelsAreRefusedAndEachLevelIsSaved()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 3);
		Run("load LevelSelection");
		Assert.False(Named("Dark3").activeSelf);
		Assert.True(Named("Dark4").activeSelf);
		// With its collider disabled, a locked level logs nothing at all.
		Assert.Empty(Run("tap Level4"));
		// The release checks the unlocked count as well, so an enabled collider is not enough.
		Get<BoxCollider>("Level4").enabled = true;
		Assert.Equal(new[] { "Play buttonClick" }, Run("tap Level4"));
		Assert.Contains("LoadLevel Levels", Run("tap Level3"));
		Assert.Equal(3, PlayerPrefs.GetInt("SelectedLevel"));

		// With ten unlocked, the highest level can be chosen and is saved as 10.
		PlayerPrefs.SetInt("UnlockedLevels", 10);
		Assert.Contains("LoadLevel Levels", Run("load LevelSelection", "tap Level10"));
		Assert.Equal(10, StaticVariables.LevelCounter);
		Assert.Equal(10, PlayerPrefs.GetInt("SelectedLevel"));
	}
}

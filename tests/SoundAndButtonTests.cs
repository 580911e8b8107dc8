/*
 * Tests AudioScript on the Levels scene's main camera, and the DialogButton press and release
 * behaviour. Played calls playMusic once for each code and then returns the log from an empty Run.
 * Each assertion therefore sees, in call order, the clips those codes started.
 */
using UnityEngine;
using Xunit;

public class SoundAndButtonTests : GameTest
{
	/// <summary>
	/// Loading Levels first means every test that uses this helper starts in that scene.
	/// </summary>
	private AudioScript Audio()
	{
		Run("load Levels");
		return Get<AudioScript>("Main Camera");
	}

	private string[] Played(AudioScript audio, params int[] codes)
	{
		foreach (int code in codes)
		{
			audio.playMusic(code);
		}
		return Run();
	}

	[Fact]
	public void PlayMusicCodesPlayTheirClips()
	{
		AudioScript audio = Audio();
		// Each code maps to one clip. Codes 10 and 13 log nothing, so fifteen codes give thirteen
		// lines.
		Assert.Equal(new[] { "Play bgMusic", "Play horseStandClip", "Play SniffClip", "Play eatingClip", "Play kickGroundClip", "Play lookAroundClip", "Play trotClip", "Play walkClip", "Play runClip", "Play singleWheenClip", "Play crashClip", "Play ElementGetClip", "Play breathingClip" }, Played(audio, -1, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 10, 13));
		audio.playButtonClickSound();
		audio.stopWalkingSound();
		// After stopWalkingSound, code 5 plays its trot clip again even though it has just been
		// played.
		Assert.Equal(new[] { "Play buttonClick", "Play trotClip" }, Played(audio, 5));
	}

	[Fact]
	public void SoundOffSilencesAllButStoppingTheMusic()
	{
		AudioScript audio = Audio();
		AudioSource music = Named("Main Camera").GetComponents<AudioSource>()[0];
		StaticVariables.soundsEnabled = false;
		audio.playButtonClickSound();
		// With sound off these codes log nothing and the running music keeps going. Code -2 still
		// stops it.
		Assert.Empty(Played(audio, -1, 0, 1, 5, 9, 12));
		Assert.True(music.isPlaying);
		audio.playMusic(-2);
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void GaitSoundsWaitOutJumpsAndGuardedClipsAreNotRestarted()
	{
		AudioScript audio = Audio();
		StaticVariables.isHorseAnimatingJumporRearUp = true;
		// Either the jump flag or the stand flag blocks the gait codes 5, 6 and 7.
		Assert.Empty(Played(audio, 5, 6, 7));
		StaticVariables.isHorseAnimatingJumporRearUp = false;
		StaticVariables.isStandAnimRunning = true;
		Assert.Empty(Played(audio, 5, 6, 7));
		StaticVariables.isStandAnimRunning = false;
		// Repeating 5, 9 and 0 right away plays nothing, while code 1 plays twice. After about a
		// second, trot can start again.
		Assert.Equal(new[] { "Play trotClip", "Play crashClip", "Play horseStandClip", "Play SniffClip", "Play SniffClip" }, Played(audio, 5, 9, 0, 5, 9, 0, 1, 1));
		Run("wait 1.1");
		Assert.Equal(new[] { "Play trotClip" }, Played(audio, 5));
	}

	[Fact]
	public void MousePressShrinksAndSwapsTheSpriteAndReleaseRestores()
	{
		GameObject play = Named("Play");
		DialogButton button = play.GetComponent<DialogButton>();
		// 960x640 authored for 1280x720: x scales by 640/960 * 1280/720.
		Assert.Equal(1.1852f, play.transform.localScale.x, 3);
		button.hasTexture = true;
		button.texture1 = new Sprite { name = "up" };
		button.texture2 = new Sprite { name = "down" };
		// On a desktop platform the button reads the mouse rather than touches.
		Application.platform = RuntimePlatform.LinuxPlayer;
		// The mouse is placed on the button's screen point as projected through HudCamera.
		Input.mousePosition = Named("HudCamera").GetComponent<Camera>().WorldToScreenPoint(play.transform.position);
		Input.mouseButtonDown = Input.mouseButton = true;
		Engine.Frame(0.1f);
		// Pressing takes 0.5 off the x scale, leaves y at 0.5, swaps in the pressed sprite and
		// plays the click.
		Assert.Equal(1.1852f - 0.5f, play.transform.localScale.x, 3);
		Assert.Equal(0.5f, play.transform.localScale.y, 3);
		Assert.Equal("down", play.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(new[] { "Play buttonClick" }, Run());
		Input.mouseButtonUp = true;
		Engine.Frame(0.1f);
		Assert.Equal(1.1852f, play.transform.localScale.x, 3);
		Assert.Equal("up", play.GetComponent<SpriteRenderer>().sprite.name);
		// Releasing restores the scale and sprite, then loads HorseSelection.
		Assert.Equal("HorseSelection", Application.loadedLevelName);
	}

	[Fact]
	public void DisabledButtonsIgnoreTouchesButStillReleaseByMouse()
	{
		Named("Play").GetComponent<DialogButton>().SetDisable(true);
		// A disabled button ignores the tap and keeps its scale.
		Assert.Empty(Run("tap Play"));
		Assert.Equal(1.1852f, Named("Play").transform.localScale.x, 3);
		Application.platform = RuntimePlatform.LinuxPlayer;
		// Through the mouse path the release still loads the next scene, but no click sound is
		// played.
		Assert.Equal(new[] { "LoadLevel HorseSelection", "Play bgMusic" }, Run("tap Play"));
	}
}

/*
 * Drives the Levels scene through player commands and checks the horse skin, the pause panel,
 * checkpoint counting, the finish point, the complete and failed panels, the bobbing arrow and the
 * blinking finish. Each test starts from GameTest's fresh state. StaticVariables are not reset by
 * a scene load, so a value a test changes carries into a later load within that test.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void HudSkinsTheHorseAndPausesTheLevel()
	{
		// Set before the load so the scene's scripts see horse 2 when they pick textures during
		// Awake and Start.
		StaticVariables.HorseId = 2;
		Run("load Levels");
		Assert.Equal("horseTexture_01", Get<Renderer>("HorseMesh").material.mainTexture.name);
		Assert.Equal("Horse-Carriage-Tex2", Get<Renderer>("Carriage").material.mainTexture.name);
		Assert.True(Get<SmoothFollowCS>("Main Camera").enabled);
		Assert.Contains("Play buttonClick", Run("tap Pause"));
		Assert.True(Named("PauseObj").activeSelf);
		Assert.False(Named("Buttons").activeSelf);
		Assert.False(Named("Pause").activeSelf);
		Assert.Equal("Idle", Get<Animation>("Horse").lastPlayed);
		float y = Named("PauseObj").transform.localPosition.y;
		// Three seconds is 180 frames. The panel must have moved down at least one unit from its
		// start of 8 without passing 2.2, and its x must not drift.
		Run("wait 3");
		Assert.InRange(Named("PauseObj").transform.localPosition.y, 2.2f, y - 1f);
		Assert.Equal(0.2f, Named("PauseObj").transform.localPosition.x, 3);
	}

	[Fact]
	public void CheckpointTurnsTheCameraThenCountsAndShowsTheFinish()
	{
		Run("load Levels", "checkpoint");
		Vector3 toKids = Named("Kids").transform.position - Named("Main Camera").transform.position;
		// Compared through ToString so the two-decimal format absorbs float rounding in the
		// direction.
		Assert.Equal((toKids * (1f / toKids.magnitude)).ToString(), Named("Main Camera").transform.forward.ToString());
		// The count must change between 2.5 s (150 frames) and 3.5 s after the checkpoint, not at
		// once.
		Run("wait 2.5");
		Assert.Equal(0, StaticVariables.Checkpoint);
		Run("wait 1");
		Assert.Equal(1, StaticVariables.Checkpoint);
		Assert.True(StaticVariables.ArrowOn);
		Assert.True(Named("FinishPoint").activeSelf);
		Assert.False(Named("Kids").activeSelf);
	}

	[Fact]
	public void CheckpointCountStopsAtNoCheckPointsAndFinishWaitsForAll()
	{
		Run("load Levels");
		Get<KidsMovement>("Kids").NoCheckPoints = 2;
		Run("checkpoint", "wait 3.5");
		Assert.Equal(1, StaticVariables.Checkpoint);
		Assert.False(StaticVariables.ArrowOn);
		Assert.False(Named("FinishPoint").activeSelf);

		// Checkpoint is still 1 from the first half, since a load leaves statics alone. The
		// rebuilt Kids has NoCheckPoints 1 again, so that count now reaches the finish.
		Run("load Levels");
		Run("checkpoint", "wait 3.5");
		Assert.Equal(1, StaticVariables.Checkpoint);
		Assert.True(Named("FinishPoint").activeSelf);
	}

	[Fact]
	public void LevelCompleteLeadsOnOrHomeWithAButtonUnassigned()
	{
		Assert.Contains("LoadLevel LevelSelection", Run("load Levels", "show LevelComplete", "tap Next"));
		Run("load Levels");
		Get<GameCompletionClickListeners>("LevelComplete").NextButton = null;
		string[] lines = Run("show LevelComplete", "tap Home");
		// Only the first two written lines are checked: the click sound comes before the scene
		// change.
		Assert.Equal(new[] { "Play buttonClick", "LoadLevel MainMenuScene" }, lines[..2]);
	}

	[Fact]
	public void LevelFailedGoesToTheMenuOrRetries()
	{
		Assert.Contains("LoadLevel MainMenuScene", Run("load Levels", "show LevelFailed", "tap MainMenuButton"));
		Assert.Contains("LoadLevel Levels", Run("load Levels", "show LevelFailed", "tap Retry"));
		Assert.False(Named("LevelFailed").activeSelf);
	}

	[Fact]
	public void ArrowBobsRightThenBack()
	{
		Run("load Levels");
		float x = Named("Arrow").transform.localPosition.x;
		Run("wait 1.5");
		// 1.5 s is 90 frames. Precision 1 allows the per-frame steps to overshoot slightly.
		Assert.Equal(x + 0.75f, Named("Arrow").transform.localPosition.x, 1);
		Run("wait 1.5");
		Assert.Equal(x, Named("Arrow").transform.localPosition.x, 1);
	}

	[Fact]
	public void FinishPointBlinksRedThenWhite()
	{
		Run("load Levels", "show FinishPoint");
		Material material = Get<Renderer>("FinishPoint").material;
		Assert.Equal(Color.red, material.color);
		// Half a second is 30 frames.
		Run("wait 0.5");
		Assert.Equal(Color.white, material.color);
		// Past 2 x WaitTime the timer starts again from red.
		Run("wait 0.6");
		Assert.Equal(Color.red, material.color);
	}
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a fresh install would: no saved game, the shared statics at their starting
/// values, the player launched. What the game writes is kept for the test to read.
/// </summary>
public abstract class GameTest : IDisposable
{
	private readonly StringWriter output = new StringWriter();

	private readonly TextWriter console = Console.Out;

	private int read;

	protected GameTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		StaticVariables.soundsEnabled = true;
		StaticVariables.HorseId = 1;
		StaticVariables.LevelCounter = 0;
		StaticVariables.Checkpoint = 0;
		StaticVariables.isLerp = StaticVariables.CheckPointTrue = StaticVariables.FinishPointTrue = StaticVariables.OneCollison = false;
		StaticVariables.ArrowOn = StaticVariables.isHorseAnimatingJumporRearUp = StaticVariables.isStandAnimRunning = false;
		Player.Start();
		read = output.GetStringBuilder().Length;
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>Runs player commands and gives the lines written since the last call.</summary>
	protected string[] Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Player.Command(command);
		}
		string written = output.ToString().Substring(read);
		read += written.Length;
		return written.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	protected static GameObject Named(string name)
	{
		return Engine.objects.First(o => o.name == name);
	}

	protected static T Get<T>(string name) where T : class
	{
		return Named(name).GetComponent<T>();
	}
}

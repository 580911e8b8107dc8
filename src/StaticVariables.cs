using UnityEngine;

/// <summary>
/// Game state shared by the scripts, kept across scenes.
/// </summary>
public class StaticVariables : MonoBehaviour
{
	public static bool soundsEnabled = true;

	public static int HorseId = 1;

	public static int MaxLevels = 10;

	public static int LevelCounter;

	public static int Checkpoint = 0;

	public static bool isLerp;

	public static bool CheckPointTrue;

	public static bool FinishPointTrue;

	public static bool OneCollison;

	public static bool ArrowOn;

	public static bool isHorseAnimatingJumporRearUp;

	public static bool isStandAnimRunning;
}

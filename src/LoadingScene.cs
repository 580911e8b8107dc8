/*
 * Zeroes the SplashAd and AlterAd preferences, then opens the main menu.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour
{
	private void Start()
	{
		PlayerPrefs.SetInt("SplashAd", 0);
		PlayerPrefs.SetInt("AlterAd", 0);
		Application.LoadLevel("MainMenuScene");
	}
}

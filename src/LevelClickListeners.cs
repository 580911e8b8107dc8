/*
 * Runs the level selection screen. Start reads the UnlockedLevels count from PlayerPrefs, treating
 * a missing value as one. It reveals and enables the buttons of unlocked levels, wires all ten
 * level buttons and Back to press and release handlers, and starts the background music. A press
 * plays the click sound. Releasing an unlocked level stores its number in
 * StaticVariables.LevelCounter and the SelectedLevel preference, loads the Levels scene and asks
 * AdManager for an interstitial. The panel eases toward its resting position, and Escape or Back
 * returns to ModeSelection.
 */
using UnityEngine;

public class LevelClickListeners : MonoBehaviour
{
	private void Start()
	{
		// Resets time to normal speed, so a timeScale set in an earlier scene does not carry over.
		Time.timeScale = 1f;
		this.isLerp = true;
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run saves 1 and level one is
		// always playable.
		if (unlockedLevels == 0)
		{
			unlockedLevels = 1;
			PlayerPrefs.SetInt("UnlockedLevels", unlockedLevels);
		}
		GameObject darkButtons = GameObject.Find("DarkButtons");
		// Hides the dark overlay of each unlocked level so it shows its bright button. DarkButtons
		// needs at least that many children in level order.
		for (int i = 0; i < unlockedLevels; i++)
		{
			GameObject darkButton = darkButtons.transform.GetChild(i).gameObject;
			if (i < unlockedLevels)
			{
				darkButton.SetActive(false);
			}
		}
		GameObject brightButtons = GameObject.Find("BrightButtons");
		int j = 0;
		// Only the first unlockedLevels bright buttons get a live collider, so a locked button
		// never receives DialogButton raycasts. BrightButtons needs at least
		// StaticVariables.MaxLevels children. For example, with 3 levels unlocked and MaxLevels at
		// 10, children 0 to 2 are enabled and 3 to 9 are disabled.
		while (j < StaticVariables.MaxLevels)
		{
			GameObject brightButton = brightButtons.transform.GetChild(j).gameObject;
			if (j < unlockedLevels)
			{
				brightButton.GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				brightButton.GetComponent<BoxCollider>().enabled = false;
			}
			j++;
		}
		// The AudioScript on Main Camera must exist, because every press handler below calls it.
		this.mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
		this.Level1.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level1ClickListener;
		this.Level1.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level1UpClickListener;
		this.Level2.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level2ClickListener;
		this.Level2.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level2UpClickListener;
		this.Level3.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level3ClickListener;
		this.Level3.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level3UpClickListener;
		this.Level4.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level4ClickListener;
		this.Level4.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level4UpClickListener;
		this.Level5.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level5ClickListener;
		this.Level5.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level5UpClickListener;
		this.Level6.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level6ClickListener;
		this.Level6.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level6UpClickListener;
		this.Level7.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level7ClickListener;
		this.Level7.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level7UpClickListener;
		this.Level8.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level8ClickListener;
		this.Level8.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level8UpClickListener;
		this.Level9.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level9ClickListener;
		this.Level9.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level9UpClickListener;
		this.Level10.GetComponent<DialogButton>().TouchDown_Click_Event += this.Level10ClickListener;
		this.Level10.GetComponent<DialogButton>().TouchUp_Click_Event += this.Level10UpClickListener;
		this.Back.GetComponent<DialogButton>().TouchDown_Click_Event += this.BackClickListener;
		this.Back.GetComponent<DialogButton>().TouchUp_Click_Event += this.BackUpClickListener;
		// Code -1 starts the background music, and only when sounds are enabled.
		this.mAudioScript.playMusic(-1);
	}

	private void AddClickListerToButton(GameObject button)
	{
		PlayerPrefs.GetInt("UnlockedLevels");
	}

	/// <summary>
	/// Only the level one press also writes currentLevel; the other press handlers just play the
	/// click.
	/// </summary>
	private void Level1ClickListener(GameObject sender)
	{
		PlayerPrefs.SetInt("currentLevel", 1);
		this.mAudioScript.playButtonClickSound();
	}

	private void Level1UpClickListener(GameObject sender)
	{
		// Each release handler re-reads UnlockedLevels and returns without loading while its level
		// is still locked, a second guard behind the disabled collider.
		if (PlayerPrefs.GetInt("UnlockedLevels") < 1)
		{
			return;
		}
		// LevelCounter and SelectedLevel are both set before the load, so the Levels scene can
		// read the chosen number from either.
		StaticVariables.LevelCounter = 1;
		PlayerPrefs.SetInt("SelectedLevel", 1);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level2ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	/// <summary>
	/// This follows the same pattern as level one, with 2 as both the required unlock count and the
	/// stored level.
	/// </summary>
	private void Level2UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 2)
		{
			return;
		}
		StaticVariables.LevelCounter = 2;
		PlayerPrefs.SetInt("SelectedLevel", 2);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level3ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void Level3UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 3)
		{
			return;
		}
		StaticVariables.LevelCounter = 3;
		PlayerPrefs.SetInt("SelectedLevel", 3);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level4ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void Level4UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 4)
		{
			return;
		}
		StaticVariables.LevelCounter = 4;
		PlayerPrefs.SetInt("SelectedLevel", 4);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level5ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void Level5UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 5)
		{
			return;
		}
		StaticVariables.LevelCounter = 5;
		PlayerPrefs.SetInt("SelectedLevel", 5);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level6ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void Level6UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 6)
		{
			return;
		}
		StaticVariables.LevelCounter = 6;
		PlayerPrefs.SetInt("SelectedLevel", 6);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level7ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void Level7UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 7)
		{
			return;
		}
		StaticVariables.LevelCounter = 7;
		PlayerPrefs.SetInt("SelectedLevel", 7);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level8ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void Level8UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 8)
		{
			return;
		}
		StaticVariables.LevelCounter = 8;
		PlayerPrefs.SetInt("SelectedLevel", 8);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level9ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void Level9UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 9)
		{
			return;
		}
		StaticVariables.LevelCounter = 9;
		PlayerPrefs.SetInt("SelectedLevel", 9);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void Level10ClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	/// <summary>
	/// This last handler needs all ten levels unlocked.
	/// </summary>
	private void Level10UpClickListener(GameObject sender)
	{
		if (PlayerPrefs.GetInt("UnlockedLevels") < 10)
		{
			return;
		}
		StaticVariables.LevelCounter = 10;
		PlayerPrefs.SetInt("SelectedLevel", 10);
		Application.LoadLevel("Levels");
		AdManager.instence.ShowInterstitial();
	}

	private void BackClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void BackUpClickListener(GameObject sender)
	{
		Application.LoadLevel("ModeSelection");
	}

	private void Update()
	{
		// Escape, which Unity also reports for the Android back key, returns to ModeSelection.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("ModeSelection");
		}
		// isLerp is set once in Start and never cleared here, so the panel keeps easing toward (0,
		// 2.2, 4.2) at 2 × deltaTime, about 3% of the gap per frame at 60 frames per second.
		if (this.isLerp)
		{
			base.gameObject.transform.localPosition = Vector3.Lerp(base.gameObject.transform.localPosition, new Vector3(0f, 2.2f, 4.2f), 2f * Time.deltaTime);
		}
	}

	/// <summary>
	/// Level1 to Level10 and Back must be assigned in the inspector, because Start subscribes to
	/// each one without a null check.
	/// </summary>
	public GameObject Level1;

	public GameObject Level2;

	public GameObject Level3;

	public GameObject Level4;

	public GameObject Level5;

	public GameObject Level6;

	public GameObject Level7;

	public GameObject Level8;

	public GameObject Level9;

	public GameObject Level10;

	public GameObject Back;

	private AudioScript mAudioScript;

	/// <summary>
	/// This flag is kept per instance here, unlike the panels, which use StaticVariables.isLerp.
	/// </summary>
	private bool isLerp;
}

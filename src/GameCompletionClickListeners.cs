/*
 * Drives the level-complete panel. It slides toward local position (0, 2, 2) while
 * StaticVariables.isLerp is set. A press on Next or Home plays the click sound, and the release
 * loads LevelSelection or MainMenuScene.
 */
using UnityEngine;

public class GameCompletionClickListeners : MonoBehaviour
{
	private void Start()
	{
		StaticVariables.isLerp = true;
		this.mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
		if (this.NextButton != null)
		{
			this.NextButton.GetComponent<DialogButton>().TouchDown_Click_Event += this.NextButtonClickListener;
			this.NextButton.GetComponent<DialogButton>().TouchUp_Click_Event += this.NextButtonUpClickListener;
		}
		if (this.Home != null)
		{
			this.Home.GetComponent<DialogButton>().TouchDown_Click_Event += this.HomeClickListener;
			this.Home.GetComponent<DialogButton>().TouchUp_Click_Event += this.HomeUpClickListener;
		}
	}

	private void NextButtonClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void NextButtonUpClickListener(GameObject sender)
	{
		Application.LoadLevel("LevelSelection");
	}

	private void HomeClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void HomeUpClickListener(GameObject sender)
	{
		Application.LoadLevel("MainMenuScene");
	}

	private void Update()
	{
		if (StaticVariables.isLerp)
		{
			// A lerp by 3 × deltaTime closes a fixed share of the remaining gap each frame, about
			// 5% at 60 frames per second, so the panel eases in and never quite lands.
			base.gameObject.transform.localPosition = Vector3.Lerp(base.gameObject.transform.localPosition, new Vector3(0f, 2f, 2f), 3f * Time.deltaTime);
		}
	}

	public GameObject NextButton;

	public GameObject Home;

	private AudioScript mAudioScript;
}

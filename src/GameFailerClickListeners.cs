/*
 * Drives the level-failed panel the same way: it slides toward (0, 2, 2) while
 * StaticVariables.isLerp is set, and the Main Menu and Retry buttons play a click on press and
 * change scene on release. Both button fields must be assigned, because they are used without a
 * null check.
 */
using UnityEngine;

public class GameFailerClickListeners : MonoBehaviour
{
	private void Start()
	{
		StaticVariables.isLerp = true;
		this.mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
		this.MainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event += this.MainMenuClickListener;
		this.MainMenuButton.GetComponent<DialogButton>().TouchUp_Click_Event += this.MainMenuUpClickListener;
		this.RetryButton.GetComponent<DialogButton>().TouchDown_Click_Event += this.RetryButtonClickListener;
		this.RetryButton.GetComponent<DialogButton>().TouchUp_Click_Event += this.RetryButtonUpClickListener;
	}

	private void MainMenuClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void MainMenuUpClickListener(GameObject sender)
	{
		Application.LoadLevel("MainMenuScene");
	}

	private void RetryButtonClickListener(GameObject sender)
	{
		this.mAudioScript.playButtonClickSound();
	}

	private void RetryButtonUpClickListener(GameObject sender)
	{
		// Retry reloads the scene that is currently loaded, by its build index, which restarts the
		// level.
		Application.LoadLevel(Application.loadedLevel);
	}

	private void Update()
	{
		if (StaticVariables.isLerp)
		{
			base.gameObject.transform.localPosition = Vector3.Lerp(base.gameObject.transform.localPosition, new Vector3(0f, 2f, 2f), 3f * Time.deltaTime);
		}
	}

	public GameObject MainMenuButton;

	public GameObject RetryButton;

	private AudioScript mAudioScript;
}

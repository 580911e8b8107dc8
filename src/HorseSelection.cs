/*
 * Runs the horse picker screen. Start resets the time scale, starts the music, and wires the back,
 * select, forward and backward buttons so a press plays a click and a release acts. The forward
 * and backward releases step StaticVariables.HorseId. Update reacts to the new value each frame by
 * toggling the arrow buttons and easing the main camera toward that horse, while this object
 * slides to its resting spot. The gameplay scene later reads the chosen HorseId in its Awake to
 * pick textures.
 */
using System;
using UnityEngine;

    public class HorseSelection : MonoBehaviour
    {
        public GameObject Back;
        public GameObject Select;
        public GameObject Forward;
        public GameObject Backward;
        private AudioScript mAudioScript;
        bool isLerp;

        void Start()
        {
            // If timeScale were left at zero, Time.deltaTime would be zero and every lerp in
            // Update would stall, so it is restored to normal speed on entry.
            Time.timeScale = 1;
            isLerp = true;
            Select.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(SelectClickListener);
            Select.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(SelectUpClickListener);
            Back.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(BackClickListener);
            Back.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(BackUpClickListener);
            Forward.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(ForwardClickListener);
            Forward.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(ForwardUpClickListener);
            Backward.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(BackwardClickListener);
            Backward.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(BackwardUpClickListener);

            mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
            mAudioScript.playMusic(-1);

        }
        private void BackClickListener(GameObject sender)
        {
            mAudioScript.playButtonClickSound();
        }
        private void BackUpClickListener(GameObject sender)
        {
            Application.LoadLevel("MainMenuScene");
        }
        private void SelectClickListener(GameObject sender)
        {
            mAudioScript.playButtonClickSound();
        }
        private void SelectUpClickListener(GameObject sender)
        {
            Application.LoadLevel("ModeSelection");

        }
        private void ForwardClickListener(GameObject sender)
        {
            mAudioScript.playButtonClickSound();
        }
        private void ForwardUpClickListener(GameObject sender)
        {
            // There is no bounds check here; the range 1 to 3 is held by Update hiding Forward at
            // 3 and Backward at 1.
            StaticVariables.HorseId++;
      
        }
        private void BackwardClickListener(GameObject sender)
        {
            mAudioScript.playButtonClickSound();
        }

        private void BackwardUpClickListener(GameObject sender)
        {
            StaticVariables.HorseId--;
        }
        void Update()
        {
            if (isLerp)
            {
                // isLerp is never cleared, so this object keeps easing toward the fixed spot,
                // covering 2 × deltaTime of the gap per frame.
                gameObject.transform.localPosition = Vector3.Lerp(gameObject.transform.localPosition, new Vector3(0, 2.5f, 4.2f), 2 * Time.deltaTime);
            }
            // Each of the three horses has its own camera x. A factor of Time.deltaTime × 1 covers
            // about 1.7% of the gap per frame at 60 fps, so the camera glides between horses
            // rather than jumping. An id outside 1 to 3 matches no branch and leaves both arrows
            // and the camera untouched.
            if (StaticVariables.HorseId == 1)
            {
                Forward.SetActive(true);
                Backward.SetActive(false);
                GameObject.Find("Main Camera").transform.localPosition = Vector3.Lerp(GameObject.Find("Main Camera").transform.localPosition, new Vector3(-1351f, 2, 207.500000f), Time.deltaTime * 1);
            }
            if (StaticVariables.HorseId == 2)
            {
                Forward.SetActive(true);
                Backward.SetActive(true);
                GameObject.Find("Main Camera").transform.localPosition = Vector3.Lerp(GameObject.Find("Main Camera").transform.localPosition, new Vector3(-1328.61f, 2, 207.50f), Time.deltaTime * 1);
            }
            if (StaticVariables.HorseId == 3)
            {
                Forward.SetActive(false);
                Backward.SetActive(true);
                GameObject.Find("Main Camera").transform.localPosition = Vector3.Lerp(GameObject.Find("Main Camera").transform.localPosition, new Vector3(-1305.06f, 2, 207.500000f), Time.deltaTime * 1);
            }
        }

    }

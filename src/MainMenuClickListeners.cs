/*
 * Runs the main menu. Start flips the stored AlterAd preference, starts the music, sets up the
 * Android exit dialog, wires the sound, play and rate buttons, and shows the sound icon that
 * matches the current setting. Update keeps the camera aimed at the horse, handles the back key
 * and eases the logo into place. The public BtnClick methods offer the same actions without the
 * touch events.
 */
using UnityEngine;


    public class MainMenuClickListeners : MonoBehaviour
    {

        public GameObject Sound;
        public GameObject Play;
        public GameObject RateUs;
        public GameObject HorsePivot;
        public GameObject MainCamera;
        public GameObject Logo;
        private AudioScript mAudioScript;

        bool isLerp;


        AndroidJavaClass exitClass;
        AndroidJavaObject exitClassObject;

        void Start()
        {

            int splashAd = PlayerPrefs.GetInt("SplashAd");
            // AlterAd alternates between 1 and 2 on each visit: a stored 1 becomes 2, a stored 2
            // becomes 1. A missing key reads as 0 and the check after the flip sets it to 1.
            if (PlayerPrefs.GetInt("AlterAd") == 1)
            {
                PlayerPrefs.SetInt("AlterAd", 2);
            }
            else if (PlayerPrefs.GetInt("AlterAd") == 2)
            {
                PlayerPrefs.SetInt("AlterAd", 1);
            }
            if (PlayerPrefs.GetInt("AlterAd") == 0)
            {
                PlayerPrefs.SetInt("AlterAd", 1);
            }

            Time.timeScale = 1;
            isLerp = true;
            mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();

            mAudioScript.playMusic(-1);

            // The exit dialog object is created only on Android, and Update calls it only on that
            // platform, so other platforms never touch it.
            if (Application.platform == RuntimePlatform.Android)
            {
                exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
                exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
                exitClassObject.Call("CreateExitDialog");
            }




            Sound.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(SoundClickListener);

            Play.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(PlayClickListener);
            Play.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(PlayUpClickListener);

            RateUs.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(RateUsClickListener);
            RateUs.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(RateUsUpClickListener);

            // The icon is chosen here, and again by the toggles below with the music.
            if (StaticVariables.soundsEnabled)
            {

                Sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("Sound", typeof(Sprite)) as Sprite;


            }

            else
            {

                Sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("Mute", typeof(Sprite)) as Sprite;

            }

        }
        private void RateUsClickListener(GameObject sender)
        {
            mAudioScript.playButtonClickSound();
        }
        private void RateUsUpClickListener(GameObject sender)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.horsecarriage");
        }
        /// <summary>
        /// Sound toggles on press with no click sound, unlike Play and RateUs, which act on
        /// release.
        /// </summary>
        private void SoundClickListener(GameObject sender)
        {

            // The flag, the music and the icon are all set from the new value, so repeated taps
            // stay in step; playMusic gets -1 when sounds are now enabled and -2 when not.
            StaticVariables.soundsEnabled = !StaticVariables.soundsEnabled;
            mAudioScript.playMusic(StaticVariables.soundsEnabled ? -1 : -2);
            Sound.GetComponent<SpriteRenderer>().sprite = Resources.Load(StaticVariables.soundsEnabled ? "Sound" : "Mute", typeof(Sprite)) as Sprite;

        }

        private void PlayClickListener(GameObject sender)
        {
            mAudioScript.playButtonClickSound();

        }
        private void PlayUpClickListener(GameObject sender)
        {

            Application.LoadLevel("HorseSelection");


        }



        /// <summary>
        /// Unlike the touch path, this also asks AdManager for an interstitial right after the
        /// scene load is requested.
        /// </summary>
        public void PlayBtnClick()
        {

            Application.LoadLevel("HorseSelection");
            AdManager.instence.ShowInterstitial();

        }

        public void RateUsBtnClick()
        {

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.horsecarriage");
        }

        /// <summary>
        /// Goes through the same toggle as the touch event, so both paths keep the flag, music and
        /// icon consistent.
        /// </summary>
        public void SoundBtnClick()
        {

            SoundClickListener(Sound);

        }

        void Update()
        {
            MainCamera.transform.LookAt(HorsePivot.transform);
            // Unity reports the Android back button as Escape. On Android it opens the native exit
            // dialog; elsewhere the app quits.
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    exitClassObject.Call("ShowExitDialog");
                }
                else
                {
                    Application.Quit();
                }

            }

            if (isLerp)
            {
                // isLerp is never cleared, so the logo keeps easing toward its spot at 2 ×
                // deltaTime of the gap per frame.
                Logo.transform.localPosition = Vector3.Lerp(Logo.transform.localPosition, new Vector3(4.8f, 2, 3.6f), 2 * Time.deltaTime);
            }


        }


    }

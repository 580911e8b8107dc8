/*
 * Drives the in-game pause button and the HUD around it. Awake, which runs before Start, skins the
 * horse and carriage from the choice in StaticVariables.HorseId. Start wires the pause button's
 * touch events and starts the music. A press plays a click. A release opens the pause panel and
 * raises the shared isLerp flag. After that, Update slides the panel in and, while it is active,
 * idles the player and hides the other buttons.
 */
using System;
using UnityEngine;

    public class ClickListeners : MonoBehaviour
    {
        private bool isjumped;
        private int JumpAudioCount;
        public GameObject Controls;
        public GameObject Pause;
        public GameObject PauseObj;
        public GameObject Buttons;
        public GameObject MainCamera;
        public GameObject Carriage;


        private AudioScript mAudioScript;
        bool isCameraPress = true;

        void Start()
        {
            // Press and release are handled apart, so the click sounds on touch-down while the
            // panel opens only on release.
            Pause.GetComponent<DialogButton>().TouchDown_Click_Event += new System.Action<GameObject>(PauseClickListener);
            Pause.GetComponent<DialogButton>().TouchUp_Click_Event += new System.Action<GameObject>(PauseUpClickListener);
	   
            mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
            mAudioScript.playMusic(-1);
           
	    
        }
        private void PauseClickListener(GameObject sender)
        {
            mAudioScript.playButtonClickSound();
        }
        private void PauseUpClickListener(GameObject sender)
        {
            // StaticVariables.isLerp is shared static state that this class never clears, so once
            // set the panel eases toward its target on every later frame.
            StaticVariables.isLerp = true;
            PauseObj.SetActive(true);
		
        }

        void Update()
        {
            if (StaticVariables.isLerp)
            {
                // Each frame moves 3 × deltaTime of the remaining gap, so the panel eases out; at
                // 60 fps that is 5% of the distance per frame.
                PauseObj.transform.localPosition = Vector3.Lerp(PauseObj.transform.localPosition, new Vector3(0.2f, 2.2f, 2), 3* Time.deltaTime);
            }

            // This check runs every frame, so the controls follow the panel's state without the
            // release handler having to hide them.
            if (PauseObj.activeInHierarchy)
            {
                GameObject.FindWithTag("Player").GetComponent<Animation>().Play("Idle");
                Buttons.SetActive(false);
                Pause.SetActive(false);
			
            }
            else if (!PauseObj.activeInHierarchy)
            {
                Buttons.SetActive(true);
                Pause.SetActive(true);
            }
            // Camera following is switched back on each frame once neither the checkpoint nor the
            // finish sequence is holding the camera.
            if (!StaticVariables.CheckPointTrue && !StaticVariables.FinishPointTrue)
            {
                MainCamera.GetComponent<SmoothFollowCS>().enabled=true;
            }
        }

        void Awake()
        {   
            GameObject TexObject=this.transform.GetChild(0).gameObject;
            // HorseId values 1 to 3 each pick a matching horse and carriage texture; any other
            // value leaves both materials as they are.
            if (StaticVariables.HorseId == 1)
            {
                TexObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("horseTexture_00", typeof(Texture));
                Carriage.transform.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("Horse-Carriage-Tex1", typeof(Texture));
            }
            if (StaticVariables.HorseId == 2)
            {
			
                TexObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("horseTexture_01", typeof(Texture));
                Carriage.transform.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("Horse-Carriage-Tex2", typeof(Texture));
            }
            if (StaticVariables.HorseId == 3)
            {
			
                TexObject.transform.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("horseTexture_02", typeof(Texture));
                Carriage.transform.GetComponent<Renderer>().material.mainTexture = (Texture)Resources.Load("Horse-Carriage-Tex3", typeof(Texture));
            }
          
        }

    }

/*
 * Holds the camera on the people while a checkpoint is active. Three seconds later it settles the
 * checkpoint count and reveals the finish once enough checkpoints have been passed.
 */
using UnityEngine;
	
	
	public class KidsMovement : MonoBehaviour
	{
		public GameObject FinishPoint;
		public int NoCheckPoints;
		
		void Update()
        {
           
            if (StaticVariables.CheckPointTrue)
            {
                GameObject.FindWithTag("MainCamera").transform.LookAt(GameObject.FindWithTag("People").transform);
                // Invoke is scheduled on every frame the flag stays set, so BoolFalseNow can run
                // more than once. OneCollison is cleared on the first run, so only one run per hit
                // can raise the counter.
                Invoke("BoolFalseNow", 3.0f);
            }
        }
        void BoolFalseNow()
        {
            StaticVariables.CheckPointTrue = false;
            if (StaticVariables.OneCollison)
            {
                StaticVariables.OneCollison = false;
                if (StaticVariables.Checkpoint < NoCheckPoints)
                {
                    StaticVariables.Checkpoint++;
                }
            }
                if (!StaticVariables.FinishPointTrue)
                {
                    // Checkpoint is capped at NoCheckPoints above, so reaching the cap turns on
                    // the finish point and its arrow.
                    if (NoCheckPoints <= StaticVariables.Checkpoint)
                    {
                        StaticVariables.ArrowOn = true;
                        FinishPoint.SetActive(true);
                    }
                    this.gameObject.SetActive(false);
                }
            }

        }

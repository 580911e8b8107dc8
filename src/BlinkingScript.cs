/*
 * Flashes the renderer red for WaitTime seconds, then white until twice WaitTime, then restarts
 * the timer; with the default of 0.5 that makes a one-second cycle.
 */
using UnityEngine;

public class BlinkingScript : MonoBehaviour
{
	private void Start()
	{
		this.ResetPoint = this.WaitTime * 2f;
	}

	private void Update()
	{
		this.timer += Time.deltaTime;
		if (this.timer < this.WaitTime)
		{
			base.GetComponent<Renderer>().material.color = Color.red;
		}
		if (this.timer > this.WaitTime)
		{
			base.GetComponent<Renderer>().material.color = Color.white;
		}
		if (this.timer > this.ResetPoint)
		{
			this.timer = 0f;
		}
	}

	public float WaitTime = 0.5f;

	public float timer;

	public float ResetPoint;
}

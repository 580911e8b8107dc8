/*
 * Bobs the object along its local x axis at 0.5 units per second and reverses every 1.5 seconds,
 * as MoveUpWait and MoveDownWait schedule each other through Invoke, while iTween spins it about x
 * on an endless loop.
 */
using UnityEngine;

public class ArrowMovement : MonoBehaviour
{
	private void Start()
	{
		iTween.RotateBy(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			1,
			"speed",
			10f,
			"looptype",
			iTween.LoopType.loop
		}));
		this.MoveUpWait();
	}

	private void Update()
	{
		if (this.MoveUp)
		{
			base.transform.Translate((Vector3.right * 0.5f) * Time.deltaTime);
		}
		if (this.Movedown)
		{
			base.transform.Translate((Vector3.left * 0.5f) * Time.deltaTime);
		}
	}

	private void MoveUpWait()
	{
		this.MoveUp = true;
		this.Movedown = false;
		base.Invoke("MoveDownWait", 1.5f);
	}

	private void MoveDownWait()
	{
		this.MoveUp = false;
		this.Movedown = true;
		base.Invoke("MoveUpWait", 1.5f);
	}

	private bool MoveUp;

	private bool Movedown;
}

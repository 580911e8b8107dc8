/*
 * Makes a sprite act as a pressable button. Update raycasts from the HUD camera at each touch on
 * Android, or at the mouse elsewhere. When the hit is this object, it shrinks the sprite with an
 * elastic iTween, shows the pressed sprite and raises TouchDown_Click_Event. On release it
 * restores size and sprite and raises TouchUp_Click_Event. Start can first stretch scale and x
 * position to the screen aspect. An inactive button ignores all input; a disabled one still tracks
 * the press but skips visuals and the down event, and on touch the up event too.
 */
using System;
using UnityEngine;

public class DialogButton : MonoBehaviour
{
	public event Action<GameObject> TouchDown_Click_Event;

	public event Action<GameObject> TouchUp_Click_Event;

	private void Start()
	{
		// Every button forces landscape-left orientation when it starts.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (this.cam == null)
		{
			// With no camera assigned, a camera tagged HUDCamera must exist in the scene or this
			// lookup fails.
			this.cam = GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>();
		}
		if (this.MultiresScale && this.MultiresPosition)
		{
			this.makeMultiresolution(true, true);
		}
		else if (this.MultiresPosition)
		{
			this.makeMultiresolution(false, true);
		}
		else if (this.MultiresScale)
		{
			this.makeMultiresolution(true, false);
		}
		// The rest scale is read after any multiresolution stretch, so the press animation shrinks
		// from, and returns to, the adjusted size.
		this.px = base.transform.localScale.x;
		this.py = base.transform.localScale.y;
		this.render = base.gameObject.GetComponent<SpriteRenderer>();
	}

	public void SetActive(bool s)
	{
		this.isActive = s;
	}

	public bool GetActive()
	{
		return this.isActive;
	}

	public void SetDisable(bool s)
	{
		this.disabled = s;
	}

	public bool isDisabled()
	{
		return this.disabled;
	}

	public void Normal()
	{
		if (this.hasTexture)
		{
			this.render.sprite = this.texture1;
		}
	}

	public void Selected()
	{
		if (this.hasTexture)
		{
			this.render.sprite = this.texture2;
		}
	}

	private void Update()
	{
		if (!this.isActive)
		{
			return;
		}
		// The ray starts from the mouse position; on Android it is rebuilt for each touch.
		Ray ray = this.cam.ScreenPointToRay(Input.mousePosition);
		RaycastHit raycastHit;
		if (Application.platform == RuntimePlatform.Android)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				ray = this.cam.ScreenPointToRay(touch.position);
				if (touch.phase == TouchPhase.Began)
				{
					// On touch, the hit collider must also carry the Button tag; the mouse path
					// only checks that the hit is this transform.
					if (Physics.Raycast(ray, out raycastHit, 100f) && raycastHit.collider.tag == "Button" && raycastHit.collider.transform == base.transform)
					{
						this.selected = base.transform;
						this.isTouchDown = true;
						if (!this.disabled)
						{
							if (this.hasTexture)
							{
								this.render.sprite = this.texture2;
							}
							iTween.ScaleTo(base.transform.gameObject, iTween.Hash(new object[]
							{
								"x",
								this.px - this.offsetX,
								"y",
								this.py - this.offsetY,
								"time",
								0.4f,
								"easetype",
								iTween.EaseType.easeOutElastic
							}));
							if (this.TouchDown_Click_Event != null)
							{
								this.TouchDown_Click_Event(base.transform.gameObject);
							}
						}
					}
				}
				else if (touch.phase == TouchPhase.Ended)
				{
					if (this.isTouchDown)
					{
						this.isTouchDown = false;
						if (!this.disabled)
						{
							iTween.ScaleTo(base.transform.gameObject, iTween.Hash(new object[]
							{
								"x",
								this.px,
								"y",
								this.py,
								"time",
								0.4f,
								"easetype",
								iTween.EaseType.easeOutElastic
							}));
							if (this.hasTexture)
							{
								this.render.sprite = this.texture1;
							}
							if (this.TouchUp_Click_Event != null)
							{
								this.TouchUp_Click_Event(base.transform.gameObject);
							}
						}
					}
					// Any ended touch clears the selection, whether or not it began on this
					// button.
					this.selected = null;
				}
			}
			return;
		}
		else if (Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(ray, out raycastHit, 100f) && raycastHit.collider.transform == base.transform)
			{
				this.selected = base.transform;
				this.isTouchDown = true;
				if (!this.disabled)
				{
					if (this.hasTexture)
					{
						this.render.sprite = this.texture2;
					}
					iTween.ScaleTo(base.transform.gameObject, iTween.Hash(new object[]
					{
						"x",
						this.px - this.offsetX,
						"y",
						this.py - this.offsetY,
						"time",
						0.4f,
						"easetype",
						iTween.EaseType.easeOutElastic
					}));
					if (this.TouchDown_Click_Event != null)
					{
						this.TouchDown_Click_Event(base.transform.gameObject);
					}
				}
			}
		}
		// While the mouse stays held over the selected button, the pressed tween and sprite are
		// reapplied every frame; moving off the button changes nothing until release.
		if (Input.GetMouseButton(0) && this.selected && !this.disabled)
		{
			if (Physics.Raycast(ray, out raycastHit, 100f) && this.selected == raycastHit.collider.transform)
			{
				if (this.isTouchDown)
				{
					if (this.hasTexture)
					{
						this.render.sprite = this.texture2;
					}
					iTween.ScaleTo(base.transform.gameObject, iTween.Hash(new object[]
					{
						"x",
						this.px - this.offsetX,
						"y",
						this.py - this.offsetY,
						"time",
						0.4f,
						"easetype",
						iTween.EaseType.easeOutElastic
					}));
					return;
				}
				iTween.ScaleTo(base.transform.gameObject, iTween.Hash(new object[]
				{
					"x",
					this.px,
					"y",
					this.py,
					"time",
					0.4f,
					"easetype",
					iTween.EaseType.easeOutElastic
				}));
				return;
			}
		}
		else if (Input.GetMouseButtonUp(0) && this.selected)
		{
			if (this.isTouchDown)
			{
				this.isTouchDown = false;
				if (!this.disabled)
				{
					iTween.ScaleTo(base.transform.gameObject, iTween.Hash(new object[]
					{
						"x",
						this.px,
						"y",
						this.py,
						"time",
						0.4f,
						"easetype",
						iTween.EaseType.easeOutElastic
					}));
					if (this.hasTexture)
					{
						this.render.sprite = this.texture1;
					}
				}
				if (this.TouchUp_Click_Event != null)
				{
					this.TouchUp_Click_Event(base.transform.gameObject);
				}
			}
			this.selected = null;
		}
	}

	/// <summary>
	/// Rescales x by the screen aspect relative to DefaultScreenWidth by DefaultScreenHeight. On a
	/// 1280 by 720 screen, x times 640/960 times 1280/720 gives about 1.185 times the authored x.
	/// The same factor moves localPosition.x when asked. Each call applies the factor again.
	/// </summary>
	public void makeMultiresolution(bool MultiresScale, bool MultiresPosition)
	{
		float screenWidth = Screen.width;
		float screenHeight = Screen.height;
		float scaleX = base.transform.localScale.x * this.DefaultScreenHeight / this.DefaultScreenWidth * screenWidth / screenHeight;
		if (MultiresScale)
		{
			base.transform.localScale = new Vector3(scaleX, base.transform.localScale.y, base.transform.localScale.z);
		}
		if (MultiresPosition)
		{
			float positionX = base.transform.localPosition.x * this.DefaultScreenHeight / this.DefaultScreenWidth * screenWidth / screenHeight;
			base.transform.localPosition = new Vector3(positionX, base.transform.localPosition.y, base.transform.localPosition.z);
		}
	}

	private bool isActive = true;

	public Sprite texture1;

	public Sprite texture2;

	private bool isTouchDown;

	public bool hasTexture;

	private bool disabled;

	private SpriteRenderer render;

	public Camera cam;

	private Transform selected;

	/// <summary>
	/// This amount is subtracted from the rest scale px/py while the button is pressed.
	/// </summary>
	public float offsetX = 0.5f;

	public float offsetY = 0.5f;

	public bool MultiresPosition = true;

	public bool MultiresScale = true;

	public int DefaultScreenHeight = 640;

	public int DefaultScreenWidth = 960;

	private float px;

	private float py;

	public int Tagging;
}

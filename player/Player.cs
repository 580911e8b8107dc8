// The short example that does the Unity player's part on the engine stand-in: the scene list, a
// builder per scene (what the scene files would hold), frames of 1/60 s, and touches and keys
// from commands read a line at a time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	public static readonly string[] Scenes = { "LoadingScene", "MainMenuScene", "HorseSelection", "ModeSelection", "LevelSelection", "Levels" };

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	public static void Start()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Application.platform = RuntimePlatform.Android;
		Engine.scenes = Scenes;
		Engine.builder = Build;
		// LoadLevel only records the name. Step's first frame ends by building LoadingScene, and
		// the extra frame that follows lets its script wake and start.
		Application.LoadLevel("LoadingScene");
		Step();
	}

	/// <summary>One frame, then one more for each scene it loaded, so that scene has had its Awake and Start.</summary>
	private static void Step()
	{
		// Frames repeat until one loads nothing, so a chain of scene loads triggered by scripts is
		// fully built and started before the command returns.
		int loads = Engine.loads;
		Engine.Frame(1f / 60f);
		if (Engine.loads != loads)
		{
			Step();
		}
	}

	public static void Command(string line)
	{
		// Splits at the first space only, so an argument may hold spaces, as "Main Camera" does.
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		float seconds;
		switch (words[0])
		{
			case "":
				break;
			case "tap":
				Tap(arg);
				break;
			case "back":
				// Engine.Frame clears input at the end of every frame, so Escape reads as released
				// for exactly this one frame.
				Input.keyUp = KeyCode.Escape;
				Step();
				break;
			// A failing guard, such as an unparsable number, falls through to the default message.
			// Frames are seconds times 60, rounded: wait 2.5 runs 150 frames, wait 0.01 rounds 0.6
			// up to 1, and zero or a negative runs none.
			case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds):
				for (int frame = (int)Math.Round(seconds * 60f); frame > 0; frame--)
				{
					Step();
				}
				break;
			case "load" when Scenes.Contains(arg):
				Application.LoadLevel(arg);
				Step();
				break;
			// Named also finds inactive objects, which lets show switch on panels that start
			// hidden, such as LevelComplete.
			case "show" when Named(arg) != null:
				Named(arg).SetActive(true);
				Step();
				break;
			case "checkpoint":
				// Raises the two flags a checkpoint hit would set, then gives the scripts one
				// frame to react.
				StaticVariables.CheckPointTrue = true;
				StaticVariables.OneCollison = true;
				Step();
				break;
			case "print" when Named(arg) != null:
				Console.WriteLine(Describe(Named(arg)));
				break;
			default:
				Console.WriteLine("unknown command or name: " + line);
				break;
		}
	}

	/// <summary>A scene object by name, active or not.</summary>
	private static GameObject Named(string name)
	{
		// Unlike GameObject.Find, this ignores activeInHierarchy. With duplicate names, the first
		// one created wins.
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	/// <summary>A finger down on the object's screen point for a frame, up the next, then one frame more.</summary>
	private static void Tap(string name)
	{
		// Both lookups need active objects. A hidden button, or a scene without a HUDCamera-tagged
		// object (LoadingScene, ModeSelection), gets the error line.
		GameObject target = GameObject.Find(name);
		GameObject hud = GameObject.FindWithTag("HUDCamera");
		if (target == null || hud == null)
		{
			Console.WriteLine("no active object to tap: " + name);
			return;
		}
		// With the HUD camera at the origin, the Pause button at (6.5, 4) maps to pixel (640 + 6.5
		// × 72, 360 + 4 × 72) = (1108, 648).
		Vector3 point = hud.GetComponent<Camera>().WorldToScreenPoint(target.transform.position);
		Input.mousePosition = point;
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
		{
			// Touch and mouse flags are set together, so scripts reading either see the press.
			// Input is cleared after each frame, which gives one Began frame followed by one Ended
			// frame.
			Input.touches.Add(new Touch { position = new Vector2(point.x, point.y), phase = phase });
			Input.mouseButtonDown = Input.mouseButton = phase == TouchPhase.Began;
			Input.mouseButtonUp = phase == TouchPhase.Ended;
			Step();
		}
		Step();
	}

	private static string Describe(GameObject o)
	{
		// Vector3 prints with two decimals, so tiny float differences don't show.
		string line = o.name + ": active " + o.activeInHierarchy + ", position " + o.transform.position + ", scale " + o.transform.localScale;
		SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
		Renderer renderer = o.GetComponent<Renderer>();
		// SpriteRenderer derives from Renderer, so a sprite object would also match the renderer
		// branch. Testing sprite first makes it report the sprite's name.
		if (sprite != null)
		{
			line += ", sprite " + (sprite.sprite ? sprite.sprite.name : "none");
		}
		else if (renderer != null)
		{
			line += ", texture " + (renderer.material.mainTexture ? renderer.material.mainTexture.name : "none") + ", colour " + renderer.material.color;
		}
		Collider collider = o.GetComponent<Collider>();
		Animation animation = o.GetComponent<Animation>();
		if (collider != null)
		{
			line += ", collider " + (collider.enabled ? "on" : "off");
		}
		if (animation != null)
		{
			line += ", animation " + (animation.lastPlayed ?? "none");
		}
		AudioSource[] sources = o.GetComponents<AudioSource>();
		if (sources.Length > 0)
		{
			// Lists only sources playing now. Nothing follows the colon when all are silent.
			line += ", playing:" + string.Concat(sources.Where(s => s.isPlaying).Select(s => " " + s.clip.name));
		}
		return line;
	}

	/// <summary>
	/// Called by Engine.Load after the previous scene's objects, behaviours and invokes are
	/// cleared. It wires the script fields that a scene file would hold.
	/// </summary>
	private static void Build(string scene)
	{
		if (scene == "LoadingScene")
		{
			new GameObject("Loading").AddComponent<LoadingScene>();
		}
		else if (scene == "MainMenuScene")
		{
			Audio(HudCamera());
			MainMenuClickListeners menu = Make("MainMenu", null, 0f, 0f, 0f).AddComponent<MainMenuClickListeners>();
			menu.MainCamera = MainCamera(0f, 3f, -10f);
			menu.HorsePivot = Make("HorsePivot", null, 0f, 0f, 10f);
			menu.Logo = Make("Logo", null, 4.8f, 7f, 3.6f);
			menu.Sound = Button("Sound", null, -6f, -3.5f, 2f);
			menu.Play = Button("Play", null, 0f, -2f, 2f);
			menu.RateUs = Button("RateUs", null, 6f, -3.5f, 2f);
		}
		else if (scene == "HorseSelection")
		{
			HudCamera();
			Audio(MainCamera(-1351f, 2f, 207.5f));
			GameObject panel = Make("HorseSelection", null, 0f, 2.5f, 4.2f);
			HorseSelection selection = panel.AddComponent<HorseSelection>();
			selection.Back = Button("Back", panel, -6f, 1.5f, 0f);
			selection.Select = Button("Select", panel, 0f, -5.5f, 0f);
			selection.Forward = Button("Forward", panel, 6f, -2.5f, 0f);
			selection.Backward = Button("Backward", panel, -6f, -2.5f, 0f);
		}
		else if (scene == "ModeSelection")
		{
			MainCamera(0f, 3f, -10f);
		}
		else if (scene == "LevelSelection")
		{
			HudCamera();
			Audio(MainCamera(0f, 3f, -10f));
			GameObject panel = Make("LevelSelection", null, 0f, 2.2f, 4.2f);
			LevelClickListeners levels = panel.AddComponent<LevelClickListeners>();
			GameObject dark = Make("DarkButtons", panel, 0f, 0f, -0.5f);
			GameObject bright = Make("BrightButtons", panel, 0f, 0f, 0f);
			// Two rows of five, 2.5 units apart: i = 0 gives (-5, 0) and i = 7 gives (0, -2.5).
			// The Dark copies have no collider, so raycasts reach only the Bright buttons, which
			// reflection assigns to the LevelN fields.
			for (int i = 0; i < 10; i++)
			{
				float x = (i % 5 - 2) * 2.5f, y = i < 5 ? 0f : -2.5f;
				Make("Dark" + (i + 1), dark, x, y, 0f).AddComponent<SpriteRenderer>();
				typeof(LevelClickListeners).GetField("Level" + (i + 1)).SetValue(levels, Button("Level" + (i + 1), bright, x, y, 0f));
			}
			levels.Back = Button("Back", panel, -6f, -5.5f, 0f);
		}
		else if (scene == "Levels")
		{
			HudCamera();
			GameObject camera = MainCamera(0f, 3f, -10f);
			Audio(camera);
			// Added disabled, so its being enabled after the load (as LevelTests checks) comes
			// from the game's scripts.
			camera.AddComponent<SmoothFollowCS>().enabled = false;
			GameObject horse = Make("Horse", null, 0f, 0f, 0f, "Player");
			horse.AddComponent<Animation>();
			ClickListeners hud = horse.AddComponent<ClickListeners>();
			Make("HorseMesh", horse, 0f, 0f, 0f).AddComponent<Renderer>();
			hud.Carriage = Make("Carriage", null, 0f, 0f, -3f);
			hud.Carriage.AddComponent<Renderer>();
			hud.MainCamera = camera;
			hud.Pause = Button("Pause", null, 6.5f, 4f, 2f);
			hud.PauseObj = Make("PauseObj", null, 0.2f, 8f, 2f);
			// PauseObj, LevelComplete, LevelFailed and FinishPoint all start inactive. The game's
			// scripts or the show command switch them on.
			hud.PauseObj.SetActive(false);
			hud.Buttons = Make("Buttons", null, 0f, -4f, 2f);
			hud.Controls = Make("Controls", null, 0f, -4f, 2f);
			KidsMovement kids = Make("Kids", null, 10f, 0f, 30f, "People").AddComponent<KidsMovement>();
			kids.NoCheckPoints = 1;
			kids.FinishPoint = Make("FinishPoint", null, 0f, 0f, 60f);
			kids.FinishPoint.AddComponent<Renderer>();
			kids.FinishPoint.AddComponent<BlinkingScript>();
			kids.FinishPoint.SetActive(false);
			Make("Arrow", null, 0f, 3f, 10f).AddComponent<ArrowMovement>();
			GameObject complete = Make("LevelComplete", null, 0f, 2f, 2f);
			GameCompletionClickListeners completion = complete.AddComponent<GameCompletionClickListeners>();
			completion.NextButton = Button("Next", complete, 2f, -3f, 0f);
			completion.Home = Button("Home", complete, -2f, -3f, 0f);
			complete.SetActive(false);
			GameObject failed = Make("LevelFailed", null, 0f, 2f, 2f);
			GameFailerClickListeners failure = failed.AddComponent<GameFailerClickListeners>();
			failure.MainMenuButton = Button("MainMenuButton", failed, -2f, -3f, 0f);
			failure.RetryButton = Button("Retry", failed, 2f, -3f, 0f);
			failed.SetActive(false);
		}
	}

	private static GameObject Make(string name, GameObject parent, float x, float y, float z, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		// Object's bool conversion turns a null parent into no parent.
		o.transform.parent = parent ? parent.transform : null;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	private static GameObject Button(string name, GameObject parent, float x, float y, float z)
	{
		// Each button gets the Button tag and a BoxCollider, whose raycast box is the button's
		// position and scale down its parents.
		GameObject button = Make(name, parent, x, y, z, "Button");
		button.AddComponent<BoxCollider>();
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<DialogButton>();
		return button;
	}

	private static GameObject HudCamera()
	{
		GameObject camera = Make("HudCamera", null, 0f, 0f, 0f, "HUDCamera");
		camera.AddComponent<Camera>();
		return camera;
	}

	private static GameObject MainCamera(float x, float y, float z)
	{
		GameObject camera = Make("Main Camera", null, x, y, z, "MainCamera");
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>An AudioScript whose clips are placeholders named after their fields.</summary>
	private static void Audio(GameObject o)
	{
		// Each clip lasts one second, so AudioSource.isPlaying stays true for a second after Play
		// unless looping. Play writes the field name, e.g. "Play buttonClick".
		AudioScript audio = o.AddComponent<AudioScript>();
		foreach (FieldInfo field in typeof(AudioScript).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
		{
			field.SetValue(audio, new AudioClip(field.Name, 1f));
		}
	}
}

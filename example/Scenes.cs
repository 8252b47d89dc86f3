// The start, doing Unity's part for the scripts in src/: it builds in code the objects that a scene holds,
// with the scripts' public fields set as the scene would, and plays a player's steps, one frame after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using SWS;

/// <summary>
/// Builds in code the objects of each scene the engine loads, and drives the scripts with text
/// steps. The static constructor hooks Build into Engine.sceneBuilder, so a scene name passed to
/// Send only queues the load, and the objects appear at the end of the next Engine.Frame. While
/// building, Hud records each HUD object in hud and each handler name in wiring. Send reads wiring
/// to refuse a click whose objects are all hidden or not interactable, and State reads hud to print
/// what is shown.
/// </summary>
public static class Scenes {
	/// <summary>The object that holds the loaded scene's script; null in a scene of no script.</summary>
	public static GameObject script;
	/// <summary>
	/// Maps each handler name to the HUD objects whose button calls it; one object may carry
	/// several handlers and one handler may sit on several objects, as restartGame does on three
	/// dialogs. It is null until the first build, and Send only reads it once script is set.
	/// </summary>
	static Dictionary<string, List<GameObject>> wiring;
	/// <summary>
	/// Every object made through Hud in the current scene, in creation order.
	/// </summary>
	static List<GameObject> hud = new List<GameObject> ();
	static readonly string[] names = new[] { "LevelSelection", "MainMenu" }.Concat (Enumerable.Range (1, 8).Select (i => "Level" + i)).ToArray ();
	static readonly string[] prefs = { "unlockLevel", "Ads", "ChartBoastPart", "trainDeRailed" };

	static Scenes () {
		// Engine.Load calls this with the pending scene name after it has cleared the old objects
		// and coroutines.
		Engine.sceneBuilder = Build;
	}

	static void Main (string[] args) {
		if (args.Length == 0) {
			Console.WriteLine ("usage: dotnet run --project example -- <scene> [step ...]");
		}
		foreach (string step in args) {
			Step (step);
			Console.WriteLine ("== " + step + " -> " + State ());
		}
	}

	/// <summary>Plays one step, then runs one frame.</summary>
	public static void Step (string step) {
		Send (step);
		// Send only queues a scene load or a key press; this frame applies them, so Update sees
		// the key and a loaded scene is built before Step returns.
		Engine.Frame ();
	}

	/// <summary>
	/// A scene name loads that scene, Escape presses the key, wait:N runs N seconds of frames, and any
	/// other word is a handler for the scene's script: a click through its button where one is wired.
	/// </summary>
	public static void Send (string step) {
		List<GameObject> buttons;
		if (names.Contains (step)) {
			Application.LoadLevel (step);
		} else if (step == "Escape") {
			Engine.PressKey (KeyCode.Escape);
		} else if (step.StartsWith ("wait:")) {
			// wait:5 runs round(5 / 0.1) = 50 frames, each adding 0.1 s times Time.timeScale, and
			// Step then adds one frame more.
			Engine.Run (float.Parse (step.Substring (5), CultureInfo.InvariantCulture));
		} else if (script == null) {
			Console.WriteLine (step + ": " + Application.loadedLevelName + " has no script to take it");
		} else if (wiring.TryGetValue (step, out buttons) && !buttons.Any (b => b.activeSelf && (b.GetComponent<Button> () == null || b.GetComponent<Button> ().interactable))) {
			Console.WriteLine (step + ": no effect, its button is hidden or not interactable");
		} else {
			script.SendMessage (step);
		}
	}

	public static string State () {
		string state = Application.loadedLevelName + " | shown: " + string.Join (", ", hud.Where (o => o.activeSelf).Select (Shown));
		LevelSelectionScript selection = script == null ? null : script.GetComponent<LevelSelectionScript> ();
		if (selection != null) {
			state += " | unlocked:" + string.Concat (Enumerable.Range (1, 8).Where (i => selection.level[i - 1].GetComponent<Button> ().interactable).Select (i => " " + i));
		}
		GamePlayScript gamePlay = script == null ? null : script.GetComponent<GamePlayScript> ();
		if (gamePlay != null) {
			state += " | objective: " + gamePlay.objectiveText.text;
		}
		state += " | timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture);
		foreach (string key in prefs) {
			int value = PlayerPrefs.GetInt (key, int.MinValue);
			state += " | " + key + " " + (value == int.MinValue ? "-" : value.ToString ());
		}
		return state;
	}

	static string Shown (GameObject o) {
		Sprite sprite = o.GetComponent<Image> ().sprite;
		return sprite == null ? o.name : o.name + " (" + sprite.name + ")";
	}

	static void Build (string scene) {
		// Everything recorded for the old scene is dropped first, so its objects and handlers no
		// longer count; script stays null unless a builder below sets it.
		script = null;
		wiring = new Dictionary<string, List<GameObject>> ();
		hud = new List<GameObject> ();
		if (scene == "LevelSelection") {
			LevelSelection ();
		} else if (scene.StartsWith ("Level")) {
			Level (scene);
		} else {
			// MainMenu ends here, so with script null any later handler step is only reported.
			Console.WriteLine (scene + " is not part of this project: an empty scene stands in for it");
		}
	}

	/// <summary>A HUD object with an Image, shown or hidden, and the button handlers wired to it.</summary>
	static GameObject Hud (string name, bool active = true, params string[] handlers) {
		GameObject o = new GameObject (name);
		o.AddComponent<Image> ();
		// Set before the scene's Awake and Start run, which is how an object starts hidden.
		o.SetActive (active);
		hud.Add (o);
		foreach (string handler in handlers) {
			if (!wiring.ContainsKey (handler)) {
				wiring[handler] = new List<GameObject> ();
			}
			wiring[handler].Add (o);
		}
		return o;
	}

	static GameObject CameraObject (string name, bool active) {
		GameObject o = Hud (name, active);
		o.AddComponent<Camera> ();
		return o;
	}

	static Sprite[] Sprites (string name, int count) {
		return Enumerable.Range (1, count).Select (i => new Sprite { name = name + " " + i }).ToArray ();
	}

	static void LevelSelection () {
		GameObject[] levels = new GameObject[8];
		for (int i = 0; i < 8; i++) {
			// Index i holds level i + 1, wired to level(i+1)Button; each button starts locked and
			// half transparent.
			levels[i] = Hud ("Level " + (i + 1), true, "level" + (i + 1) + "Button");
			levels[i].GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);
			levels[i].AddComponent<Button> ().interactable = false;
		}
		Hud ("Back", true, "backButton");
		new GameObject ("MM").AddComponent<AudioSource> ().Play ();
		script = new GameObject ("Level Selection");
		LevelSelectionScript s = script.AddComponent<LevelSelectionScript> ();
		s.level = levels;
		s.loadingScreen = Hud ("Loading", false);
		s.loadingScreens = Sprites ("Loading", 4);
	}

	static void Level (string scene) {
		bool trainLevel = scene == "Level3" || scene == "Level7";
		foreach (string name in new[] { "GP", "Button", "Train Movement", "Train Horn", "Level Complete", "Level Fail" }) {
			new GameObject (name).AddComponent<AudioSource> ();
		}
		new GameObject ("CarMain").AddComponent<Bus> ();
		GameObject props = new GameObject ("Props");
		for (int i = 0; i < 4; i++) {
			// Four walkers on the one Props object, found as its children because GameObject here
			// keeps no hierarchy.
			props.AddComponent<splineMove> ();
		}
		for (int i = 1; i <= 8; i++) {
			new GameObject ("dude " + i).AddComponent<Animator> ();
		}
		new GameObject ("people on train camera").AddComponent<Camera> ().enabled = false;

		script = new GameObject ("Game Play");
		GamePlayScript s = script.AddComponent<GamePlayScript> ();
		People_Getting_On_Train detector = new GameObject ("People to Train Detector").AddComponent<People_Getting_On_Train> ();
		// The detector ends the boarding 5 seconds of scaled time after it starts counting,
		// calling back into this game play script.
		detector.boardingTime = 5;
		detector.gamePlayScript = s;

		// Camera 1 starts as the only active camera; Main Camera, at index 1, gets the camera rig.
		s.allCameras = new[] { CameraObject ("Camera 1", true), CameraObject ("Main Camera", false), CameraObject ("Camera 3", false), CameraObject ("Camera 4", false) };
		s.allCameras[1].AddComponent<CameraRig> ();
		s.level8_camera_2 = CameraObject ("Level8 Camera 2", false);
		s.level8_camera_3 = CameraObject ("Level8 Camera 3", false);
		s.level8_camera_4 = CameraObject ("Level8 Camera 4", false);
		s.busControls = Hud ("Bus Controls", !trainLevel);
		s.busOtherControls = Hud ("Bus Other Controls", !trainLevel);
		s.handBrakeButton = Hud ("Hand Brake", !trainLevel, "handBrakePressed");
		s.controlsWithSteering = Hud ("Steering Controls");
		s.controlsWithButtons = Hud ("Button Controls", false);
		s.changeControlsButton = Hud ("Control Type", true, "changeControlType");
		s.changeCameraButton = Hud ("Camera Button", true, "changeCameraAngle");
		s.pauseButton = Hud ("Pause Button", true, "pauseButtonPressed");
		s.buslight = Hud ("Bus Light", scene == "Level4");
		s.buslightButton = Hud ("Light Button", scene == "Level4", "lightToggle");
		s.trainSlider = Hud ("Train Slider", false);
		s.trainHornButton = Hud ("Horn Button", false, "trainHorn");
		// Only the horn gets a Button in a level, so it is the only HUD object here whose click is
		// refused while it is shown.
		s.trainHornButton.AddComponent<Button> ();
		s.trainSpeedNotifier = Hud ("Speed Notifier", false);
		s.skipButton = Hud ("Skip Button", false, "skipAnimation");
		s.objectiveDialougScreen = Hud ("Objective Dialog", false, "okObjectiveButtonPressed");
		s.additionalDialoug = Hud ("Additional Dialog", false, "level8Ok");
		// restartGame and homeButtonPressed are wired to three dialogs, so those clicks pass while
		// any one of them is shown.
		s.pauseDialoug = Hud ("Pause Dialog", false, "resumeGame", "restartGame", "homeButtonPressed");
		s.gameFailDialoug = Hud ("Fail Dialog", false, "restartGame", "homeButtonPressed");
		s.gameCompleteDialoug = Hud ("Complete Dialog", false, "restartGame", "homeButtonPressed", "nextButton");
		s.loadingScreenObject = Hud ("Loading", false);
		s.loadingScreens = Sprites ("Loading", 9);
		s.objectiveText = new GameObject ("Objective Text").AddComponent<Text> ();
		s.handBrakeUp = new Sprite { name = "hand brake up" };
		s.handBrakeDown = new Sprite { name = "hand brake down" };
		s.withButtons = new Sprite { name = "with buttons" };
		s.withSteering = new Sprite { name = "with steering" };
		s.lightOn = new Sprite { name = "light on" };
		s.lightOff = new Sprite { name = "light off" };
	}
}

using System;
using System.IO;
using System.Linq;
using SWS;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no stored progress and time running, builds its scene with the example's scene
/// code and drives it with the example's steps; what the scripts print is kept in output.
/// </summary>
public abstract class SceneTest {
	protected StringWriter output = new StringWriter ();

	protected SceneTest () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Console.SetOut (output);
	}

	protected static void Play (params string[] steps) {
		foreach (string step in steps) {
			Scenes.Step (step);
		}
	}

	protected static GamePlayScript Game {
		get { return Scenes.script.GetComponent<GamePlayScript> (); }
	}

	protected static LevelSelectionScript Selection {
		get { return Scenes.script.GetComponent<LevelSelectionScript> (); }
	}

	protected static AudioSource Sound (string name) {
		return GameObject.Find (name).GetComponent<AudioSource> ();
	}

	protected static float[] WalkerSpeeds () {
		return GameObject.Find ("Props").GetComponentsInChildren<splineMove> ().Select (s => s.speed).Distinct ().ToArray ();
	}

	protected int Count (string printed) {
		return output.ToString ().Split ('\n').Count (line => line.Contains (printed));
	}
}

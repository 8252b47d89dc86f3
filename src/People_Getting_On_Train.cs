using UnityEngine;
using System.Collections;
using SWS;

/// <summary>
/// Sits on "People to Train Detector". Once the passengers start walking to the train, the boarding
/// ends after boardingTime seconds of scaled time, or earlier through the skip button.
/// </summary>
public class People_Getting_On_Train : MonoBehaviour {
	public float boardingTime;
	public GamePlayScript gamePlayScript;

	public void gettingReady_Count () {
		StartCoroutine (boardingCount ());
	}

	IEnumerator boardingCount () {
		yield return new WaitForSeconds (boardingTime);
		stopMovementFunction ();
	}

	/// <summary>
	/// Stops the walkers under "Props" and gives the controls back: the train phase in Level8, the
	/// train controls in Level3 and Level7.
	/// </summary>
	public void stopMovementFunction () {
		foreach (splineMove s in GameObject.Find ("Props").GetComponentsInChildren<splineMove> ()) {
			s.ChangeSpeed (0);
		}
		if (Application.loadedLevelName == "Level8") {
			gamePlayScript.showAllLevel8 ();
		} else {
			gamePlayScript.showAll ();
		}
	}
}

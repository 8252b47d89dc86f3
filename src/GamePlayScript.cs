/*
 * Drives the in-level HUD and flow for a bus and train driving game. Awake hides the controls,
 * plays a timed run of loading sprites and picks an objective text by scene name. The objective's
 * OK button then either shows that level's controls or starts a scripted boarding scene. Which
 * controls exist depends on the scene name, so hideAll and showAll branch on it, and each pause,
 * complete or fail dialog calls hideAll before it appears. Those dialogs slow Time.timeScale to
 * near zero, while resume and restart set it back to 1. Level8 swaps cameras in place and moves
 * from bus controls to train controls, tracked by level8TrainPhase.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SWS;
public class GamePlayScript : MonoBehaviour {
	public GameObject handBrakeButton;
	public Sprite handBrakeUp;
	public Sprite handBrakeDown;

	/// <summary>
	/// Toggle counter for the hand brake: 1 means down, and reaching 2 means up and resets it to 0.
	/// </summary>
	int brakeCounter;
	public GameObject changeCameraButton;
	/// <summary>
	/// changeCameraAngle uses indices 0 to 3, so this needs at least four entries; level_8_switch
	/// overwrites entries 1 to 3 and showAll checks entry 1.
	/// </summary>
	public GameObject[] allCameras;
	/// <summary>
	/// Index of the active camera in allCameras, from 0 to 3.
	/// </summary>
	int changeCameraCounter;
	int previousCameraCounter;
	public GameObject changeControlsButton;
	public GameObject controlsWithButtons;
	public GameObject controlsWithSteering;
	public Sprite withButtons;
	public Sprite withSteering;
	/// <summary>
	/// Toggle counter for the control type, using the same 1, then 2 and reset pattern as
	/// brakeCounter.
	/// </summary>
	int controlCounter;
	public GameObject trainSlider;
	public GameObject trainHornButton;
	public GameObject trainSpeedNotifier;
	public GameObject pauseDialoug;
	public GameObject gameFailDialoug;
	public GameObject gameCompleteDialoug;
	public GameObject busControls;
	public GameObject busOtherControls;
	public GameObject pauseButton;
	public GameObject buslight;
	public GameObject buslightButton;
	public Sprite lightOn;
	public Sprite lightOff;
	public GameObject loadingScreenObject;
	public Sprite[] loadingScreens;
	public GameObject objectiveDialougScreen;
	public Text objectiveText;
	/// <summary>
	/// Number of loading sprites shown, 3 to 9, because Random.Range with ints excludes the upper
	/// bound; loadingScreens must hold at least nine sprites.
	/// </summary>
	int loadingArrayLimit;
	/// <summary>
	/// Set on the first showAds call, so one scene run requests an interstitial at most once even
	/// if both the complete and fail dialogs open.
	/// </summary>
	bool adsEnterOnce;
	/// <summary>
	/// True while the horn is in its four-second reload.
	/// </summary>
	bool hornWait;
	/// <summary>
	/// Set by showAllLevel8 so resumeGame brings back the train controls rather than the bus
	/// controls.
	/// </summary>
	bool level8TrainPhase;
	splineMove[] splineMoves;



	void Awake () {
		// Hidden first so no driving control is usable behind the loading screens and the
		// objective dialog.
		hideAll ();
		PelderixAdSdk.MelrovikAds.logScreen ("User in Level : " + Application.loadedLevelName);

		GameObject.Find ("GP").GetComponent<AudioSource> ().Play ();
		// Restores normal time, since the pause, complete and fail dialogs leave it near zero and
		// the home and next buttons load scenes without resetting it.
		Time.timeScale = 1;



			PelderixAdSdk.MelrovikAds.destroyBanners ();

		// At 0.5 seconds per frame, 3 to 9 frames keep the loading screen up for 1.5 to 4.5
		// seconds.
		loadingArrayLimit = Random.Range (3, 10);
        StartCoroutine(loadScreenDisplay());
		displayObjective ();
		objectiveDialougScreen.SetActive (true);


	}
	// Use this for initialization
	void Start () {
		brakeCounter = 0;
		changeCameraCounter = 0;
		controlCounter = 0;
		PelderixAdSdk.MelrovikAds.destroyBanners ();
	}
	
	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Shows loadingScreens[0] through loadingScreens[loadingArrayLimit - 1] in order, half a
    /// second each in scaled time, then hides the screen; a limit of 4 shows four sprites over
    /// about 2 seconds.
    /// </summary>
    IEnumerator loadScreenDisplay()
    {
		loadingScreenObject.SetActive (true);
		for (int i = 0; i < loadingArrayLimit; i++) {
			loadingScreenObject.GetComponent<Image> ().sprite = loadingScreens [i];
			yield return new WaitForSeconds(0.5f);
		}
		loadingScreenObject.SetActive(false);
    }

	/// <summary>
	/// A scene name outside Level1 to Level8 leaves objectiveText as it is.
	/// </summary>
	void displayObjective () {
		if (Application.loadedLevelName == "Level1") {
			objectiveText.text = "Pick up passengers from the bus stand";
		}
		if (Application.loadedLevelName == "Level2") {
			objectiveText.text = "Drop passengers to the train Station";
		}
		if (Application.loadedLevelName == "Level3") {
			objectiveText.text = "Drop the passenger to the other station";
		}
		if (Application.loadedLevelName == "Level4") {
			objectiveText.text = "Pick up the tourist from the bus stops and drop them at the bus station";
		}
		if (Application.loadedLevelName == "Level5") {
			objectiveText.text = "Tourist are waiting for you at the bus stop pick them from the bus stand";
		}
		if (Application.loadedLevelName == "Level6") {
			objectiveText.text = "It is getting late pick the tourists up from the bus stand";
		}
		if (Application.loadedLevelName == "Level7") {
			objectiveText.text = "Drop passengers to the train Station";
		}
		if (Application.loadedLevelName == "Level8") {
			objectiveText.text = "Pick up the tourists and drive them to the train station";
		}
	}


	/// <summary>
	/// Level3 and Level7 start a scripted boarding sequence and keep the controls hidden, while
	/// Level1, 2, 4, 5, 6 and 8 get their controls shown; any other scene name only closes the
	/// dialog.
	/// </summary>
	public void okObjectiveButtonPressed () {
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		objectiveDialougScreen.SetActive (false);

		if (Application.loadedLevelName == "Level3") {
			// This local array shadows the field; every splineMove under "Props" gets speed 3.5
			// here, and 6 in Level7 and Level8.
			splineMove [] splineMoves = GameObject.Find ("Props").GetComponentsInChildren<splineMove>();
			foreach (splineMove s in splineMoves) {
				s.ChangeSpeed(3.5f);
			}
			// Each named Animator gets theBusIsHere set to true, then gettingReady_Count is called
			// on the People_Getting_On_Train component of the detector object.
			GameObject.Find ("dude 1").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 2").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 3").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 4").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("People to Train Detector").GetComponent<People_Getting_On_Train> ().gettingReady_Count ();

			// In this level the controls stay hidden after the dialog closes.
			hideAll ();
		}
		
		if (Application.loadedLevelName == "Level7") {
			splineMove [] splineMoves = GameObject.Find ("Props").GetComponentsInChildren<splineMove>();
			foreach (splineMove s in splineMoves) {
				s.ChangeSpeed(6);
			}	GameObject.Find ("dude 1").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 2").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 3").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 4").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 5").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 6").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 7").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 8").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("People to Train Detector").GetComponent<People_Getting_On_Train> ().gettingReady_Count ();
			hideAll ();
		}
		
		if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5"|| Application.loadedLevelName == "Level6" ||Application.loadedLevelName == "Level8") {
			showAll ();
		}

	}

	public GameObject skipButton;
	public GameObject additionalDialoug;
	/// <summary>
	/// Closes the extra dialog opened by level_8_switch. In Level8 only, it enables the "people on
	/// train camera", runs the same boarding steps as Level7 and shows the skip button through
	/// hideAllLevel8.
	/// </summary>
	public void level8Ok () {
		print ("level 8 additional dialoug");
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		
		additionalDialoug.SetActive (false);
		
		if (Application.loadedLevelName == "Level8") {
			GameObject.Find("people on train camera").GetComponent<Camera>().enabled = true;
			splineMove [] splineMoves = GameObject.Find ("Props").GetComponentsInChildren<splineMove>();
			foreach (splineMove s in splineMoves) {
				s.ChangeSpeed(6);
			}	GameObject.Find ("dude 1").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 2").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 3").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 4").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 5").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 6").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 7").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("dude 8").GetComponent<Animator> ().SetBool ("theBusIsHere", true);
			GameObject.Find ("People to Train Detector").GetComponent<People_Getting_On_Train> ().gettingReady_Count ();
			hideAllLevel8();
		}
	}

	/// <summary>
	/// Hides the skip button and calls stopMovementFunction on the detector; no controls are shown
	/// here.
	/// </summary>
	public void skipAnimation () {
		skipButton.SetActive (false);
		GameObject.Find ("People to Train Detector").GetComponent<People_Getting_On_Train> ().stopMovementFunction ();
	}
	/// <summary>
	/// Each press flips the sprite and sends HandBrakeDown or HandBrakeUp to "CarMain": the first
	/// press gives counter 1 (down), the second gives 2 (up) and resets it to 0.
	/// </summary>
	public void handBrakePressed () {
		brakeCounter++;
		if (brakeCounter == 1) {
			handBrakeButton.GetComponent <Image>().sprite = handBrakeDown;
			GameObject.Find ("CarMain").SendMessage ("HandBrakeDown");
		}
		if (brakeCounter == 2) {
			handBrakeButton.GetComponent <Image>().sprite = handBrakeUp;
			GameObject.Find ("CarMain").SendMessage ("HandBrakeUp");
			brakeCounter = 0;
		}
	}
	/// <summary>
	/// Moves to the next camera and wraps after index 3. From 0 it turns camera 0 off and camera 1
	/// on. From 3 the counter becomes 4, camera 3 goes off, camera 0 comes on and the counter
	/// resets to 0.
	/// </summary>
	public void changeCameraAngle () {
		previousCameraCounter = changeCameraCounter;
		changeCameraCounter++;
		if (changeCameraCounter != 4) {
			allCameras [previousCameraCounter].SetActive (false); 
			allCameras [changeCameraCounter].SetActive (true);
		}
		if (changeCameraCounter == 4) {
			allCameras [previousCameraCounter].SetActive (false); 
			allCameras [0].SetActive (true);
			changeCameraCounter = 0;
		}
	}
	/// <summary>
	/// The first press shows button controls and sets the icon to withSteering; the second shows
	/// steering controls with the withButtons icon and resets the counter. The icon names the mode
	/// the next press switches to.
	/// </summary>
	public void changeControlType () {
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		controlCounter++;
		if (controlCounter == 1) {
			controlsWithButtons.SetActive (true);
			changeControlsButton.GetComponent <Image>().sprite = withSteering;
			controlsWithSteering.SetActive (false);
		}
		if (controlCounter == 2) {
			controlsWithButtons.SetActive (false);
			controlsWithSteering.SetActive (true);
			changeControlsButton.GetComponent <Image>().sprite = withButtons;
			controlCounter = 0;
		}
	}
	/// <summary>
	/// Stops the music, plus the train sound in Level3, and slows time to near zero before hiding
	/// the controls and opening the pause dialog.
	/// </summary>
	public void pauseButtonPressed () {
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("GP").GetComponent<AudioSource> ().Stop ();
		if (Application.loadedLevelName == "Level3") {
			GameObject.Find ("Train Movement").GetComponent<AudioSource> ().Stop ();
			
		}
		// Near-zero scale also stalls WaitForSeconds coroutines, such as the horn reload, until
		// resumeGame sets it back to 1.
		Time.timeScale = 0.000001f;
		hideAll ();
		if (Application.loadedLevelName == "Level3") {
			changeControlsButton.SetActive(false);
		}
		pauseDialoug.SetActive (true);
	}

	/// <summary>
	/// Reloads the current scene at normal time; in Level3 it also deletes the trainDeRailed key so
	/// the new run starts without it.
	/// </summary>
	public void restartGame () {
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		if (Application.loadedLevelName == "Level3") {
			PlayerPrefs.DeleteKey("trainDeRailed");
		}
		Time.timeScale = 1;
		
		Application.LoadLevel (Application.loadedLevelName);
	}
	/// <summary>
	/// Reverses pauseButtonPressed: restarts the music and the Level3 train sound, restores time
	/// and controls, and shows again the change-controls button that pausing hid in Level3.
	/// </summary>
	public void resumeGame () {

		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("GP").GetComponent<AudioSource> ().Play ();
		if (Application.loadedLevelName == "Level3") {
			GameObject.Find ("Train Movement").GetComponent<AudioSource> ().Play ();

		}
		Time.timeScale = 1;
		// After the Level8 boarding the train controls come back, not the bus ones.
		if (level8TrainPhase) {
			showAllLevel8 ();
		} else {
			showAll ();
		}
		if (Application.loadedLevelName == "Level3") {
			changeControlsButton.SetActive(true);
		}
		pauseDialoug.SetActive (false);
	}
	/// <summary>
	/// Time.timeScale is left as it is here; Awake of this script restores it when a level loads
	/// again.
	/// </summary>
	public void homeButtonPressed () {
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		if (Application.loadedLevelName == "Level3") {
			PlayerPrefs.DeleteKey("trainDeRailed");
		}
		Application.LoadLevel ("MainMenu");
	}
	/// <summary>
	/// Turns off only the controls the current scene has: bus controls in Level1, 2, 4, 5 and 6
	/// (plus the light in Level4), train controls in Level3 and 7, and both sets in Level8. The
	/// camera and pause buttons are hidden in every scene.
	/// </summary>
	public void hideAll () {
		print ("hide all called");
		if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5" || Application.loadedLevelName == "Level6") {
			busControls.SetActive(false);
			busOtherControls.SetActive(false);
			handBrakeButton.SetActive(false);
			skipButton.SetActive(false);
		}
		if (Application.loadedLevelName == "Level4") {
			buslight.SetActive(false);
		}
		changeCameraButton.SetActive (false);
		pauseButton.SetActive (false);
		if (Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level7") {
			trainSlider.SetActive (false);
			trainHornButton.SetActive (false);
			trainSpeedNotifier.SetActive(false);
		}
		if (Application.loadedLevelName == "Level8") {
			busControls.SetActive(false);
			busOtherControls.SetActive(false);
			handBrakeButton.SetActive(false);
			skipButton.SetActive(false);
			trainSlider.SetActive (false);
			trainHornButton.SetActive (false);
			trainSpeedNotifier.SetActive(false);
		}
	}

	/// <summary>
	/// Moves Level8 into the train phase: bus driving controls and hand brake off; slider, horn,
	/// pause and camera buttons on; speed notifier and control-type button off. It also sets
	/// level8TrainPhase for resumeGame.
	/// </summary>
	public void showAllLevel8 () {
		if (Application.loadedLevelName == "Level8") {
			level8TrainPhase = true;
			skipButton.SetActive(false);
			busControls.SetActive(false);
			busOtherControls.SetActive(true);
			handBrakeButton.SetActive(false);

			pauseButton.SetActive (true);
			skipButton.SetActive(false);
			trainSlider.SetActive (true);
			trainHornButton.SetActive (true);
			trainSpeedNotifier.SetActive(false);
			
			changeControlsButton.SetActive(false);
			changeCameraButton.SetActive (true);
		}
	}

	/// <summary>
	/// Hides the driving and pause controls and shows the skip button during the Level8 boarding
	/// sequence; unlike the others, it does not check the scene name.
	/// </summary>
	public void hideAllLevel8 () {
		print ("hide all level 8");
		skipButton.SetActive(true);
		busControls.SetActive(false);
		busOtherControls.SetActive(false);

		pauseButton.SetActive (false);
	
		trainSlider.SetActive (false);
		trainHornButton.SetActive (false);
		trainSpeedNotifier.SetActive(false);

	}
	/// <summary>
	/// Mirrors hideAll scene by scene. In the bus levels, if allCameras[1] is active, it sends
	/// cameraForBus to "Main Camera". Level8 shows the bus set and keeps the train set hidden until
	/// showAllLevel8.
	/// </summary>
	public void showAll () {
		if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level4" || Application.loadedLevelName == "Level5" || Application.loadedLevelName == "Level6") {
			busControls.SetActive(true);
			busOtherControls.SetActive(true);
			handBrakeButton.SetActive(true);
			if (allCameras[1].activeSelf) {
				GameObject.Find("Main Camera").SendMessage("cameraForBus");
			}
		}
		if (Application.loadedLevelName == "Level4") {
			buslight.SetActive(true);
		}


		changeCameraButton.SetActive (true);
		pauseButton.SetActive (true);
		if (Application.loadedLevelName == "Level3" || Application.loadedLevelName == "Level7") {
			trainSlider.SetActive (true);
			trainHornButton.SetActive (true);
			trainSpeedNotifier.SetActive(true);
			skipButton.SetActive(false);
		}

		if (Application.loadedLevelName == "Level8") {
			busControls.SetActive(true);
			busOtherControls.SetActive(true);
			handBrakeButton.SetActive(true);
			skipButton.SetActive(false);
			trainSlider.SetActive (false);
			trainHornButton.SetActive (false);
			trainSpeedNotifier.SetActive(false);
		}


	}

	/// <summary>
	/// A press disables the "Horn Button", plays the horn and starts the reload coroutine, which
	/// re-enables the button and stops the sound after 4 scaled seconds.
	/// </summary>
	public void trainHorn () {
		if (!hornWait) {
			hornWait = true;
			GameObject.Find ("Horn Button").GetComponent<Button> ().interactable = false;
			GameObject.Find("Train Horn").GetComponent<AudioSource>().Play();
				}
		if (hornWait) {
			StartCoroutine (waitTillHornReloads ());
		}

	}

	/// <summary>
	/// hornWait is cleared last, so the next press can play the horn again only after the button is
	/// back.
	/// </summary>
	IEnumerator waitTillHornReloads () {
		yield return new WaitForSeconds(4);

			GameObject.Find ("Horn Button").GetComponent<Button> ().interactable = true;
			GameObject.Find ("Train Horn").GetComponent<AudioSource>().Stop();
		hornWait = false;
	}

	/// <summary>
	/// Unlock progress opens the level after the one just finished. The stored value starts at 1, so
	/// finishing Level1 gives 2. Replaying a level that is already behind the progress leaves it as it is.
	/// </summary>
	public void showGameCompleteDialoug () {
		Time.timeScale = 0.000001f;
		// Takes the digits after "Level", so finishing "Level8" gives 8 and progress becomes at
		// least 9; a scene name not in that form makes int.Parse throw.
		int finishedLevel = int.Parse (Application.loadedLevelName.Substring ("Level".Length));
		PlayerPrefs.SetInt ("unlockLevel", Mathf.Max (PlayerPrefs.GetInt ("unlockLevel" , 1), finishedLevel + 1));
		hideAll ();
		GameObject.Find ("GP").GetComponent<AudioSource> ().Stop ();
		if (Application.loadedLevelName == "Level3") {
			GameObject.Find ("Train Movement").GetComponent<AudioSource> ().Stop ();
			GameObject.Find("Train Horn").GetComponent<AudioSource>().Stop();
			PlayerPrefs.DeleteKey("trainDeRailed");
		}
		GameObject.Find ("Level Complete").GetComponent<AudioSource> ().Play ();

		// adsEnterOnce limits this request to one per scene run.
		showAds ();
		gameCompleteDialoug.SetActive (true);
	}

	/// <summary>
	/// Uses the same stop and cleanup steps as the complete dialog, but leaves unlock progress
	/// alone.
	/// </summary>
	public void showGameFailDialoug () {
		Time.timeScale = 0.000001f;
		hideAll ();
		GameObject.Find ("GP").GetComponent<AudioSource> ().Stop ();
		if (Application.loadedLevelName == "Level3") {
			GameObject.Find ("Train Movement").GetComponent<AudioSource> ().Stop ();
			GameObject.Find("Train Horn").GetComponent<AudioSource>().Stop();
			PlayerPrefs.DeleteKey("trainDeRailed");
		}
		GameObject.Find ("Level Fail").GetComponent<AudioSource> ().Play ();
		showAds ();
		gameFailDialoug.SetActive (true);
	}

	/// <summary>
	/// The button sprite names the next action: lightOn while the light is off, lightOff while it
	/// is on.
	/// </summary>
	public void lightToggle () {
		if (buslight.activeSelf) {
			buslight.SetActive (false);
			buslightButton.GetComponent<Image> ().sprite = lightOn;
		} else {
			buslight.SetActive (true);
			buslightButton.GetComponent<Image> ().sprite = lightOff;
		}
	}

	/// <summary>
	/// Maps each level to the next scene, Level1 to Level2 and so on, with Level8 going to
	/// MainMenu; any other name loads nothing.
	/// </summary>
	public void nextButton () {
		if (Application.loadedLevelName == "Level1") {
			Application.LoadLevel ("Level2");
		}
		if (Application.loadedLevelName == "Level2") {
			Application.LoadLevel ("Level3");
			
		}
		if (Application.loadedLevelName == "Level3") {
			Application.LoadLevel ("Level4");
			
		}
		if (Application.loadedLevelName == "Level4") {
			Application.LoadLevel ("Level5");
			
		}
		if (Application.loadedLevelName == "Level5") {
			Application.LoadLevel ("Level6");
			
		}
				if (Application.loadedLevelName == "Level6") {
			Application.LoadLevel ("Level7");
			
		}
				if (Application.loadedLevelName == "Level7") {
			Application.LoadLevel ("Level8");
			
		}
				if (Application.loadedLevelName == "Level8") {
			Application.LoadLevel ("MainMenu");
			
		}
	}

	public GameObject level8_camera_2;
	public GameObject level8_camera_3;
	public GameObject level8_camera_4;
	/// <summary>
	/// Opens the extra Level8 dialog, turns off cameras 1 to 3 and replaces them in the array with
	/// the Level8 ones, keeping camera 0. From then on changeCameraAngle and showAll use the new
	/// entries until the scene reloads.
	/// </summary>
	public void level_8_switch () {
		print ("level 8 switch called");
		additionalDialoug.SetActive (true);
		allCameras [1].SetActive (false);
		allCameras [2].SetActive (false);
		allCameras [3].SetActive (false);

		allCameras [1] = level8_camera_2;
		allCameras [2] = level8_camera_3;
		allCameras [3] = level8_camera_4;
	}
	/// <summary>
	/// Rotates through four interstitial placements using the stored "Ads" count, which starts at
	/// 0. count % 4 picks GamePlay, GamePlay1, GamePlay2 or GamePlay3, then the count plus one is
	/// saved: a stored 6 gives 6 % 4 = 2, so GamePlay2, and 7 is saved. A negative stored count
	/// matches no branch, so nothing is requested or saved.
	/// </summary>
	void showAds () {
		if (!adsEnterOnce) {
			adsEnterOnce = true;
			int count = PlayerPrefs.GetInt ("Ads");

			if (count % 4 == 0) {
				PelderixAdSdk.MelrovikAds.getInterestitial ("GamePlay");
				Debug.Log ("Admob Interstitial");
				PelderixAdSdk.MelrovikAds.logScreen ("Admob Interstitial");
				count++;
				PlayerPrefs.SetInt ("Ads", count);
			} 
			else if (count % 4 == 1) {
				PelderixAdSdk.MelrovikAds.getInterestitial ("GamePlay1");
				PelderixAdSdk.MelrovikAds.logScreen ("chartboost Interstitial");
				Debug.Log ("chartboost Interstitial");
				count++;
				PlayerPrefs.SetInt ("Ads", count);
			}
			else if (count % 4 == 2) {
				PelderixAdSdk.MelrovikAds.getInterestitial ("GamePlay2");
				PelderixAdSdk.MelrovikAds.logScreen ("Admob Interstitial");
				Debug.Log ("Admob Interstitial");
				count++;
				PlayerPrefs.SetInt ("Ads", count);
			}
			else if (count % 4 == 3) {
				PelderixAdSdk.MelrovikAds.getInterestitial ("GamePlay3");
				PelderixAdSdk.MelrovikAds.logScreen ("Heyzap Interstitial");
				Debug.Log ("Heyzap Interstitial");
				count++;
				PlayerPrefs.SetInt ("Ads", count);
			}
		}
	}
}

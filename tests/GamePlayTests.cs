/*
 * Drives the game play scene of each level through the example's steps and checks what
 * GamePlayScript leaves in the HUD, cameras, sounds, stored progress and time scale. Each test
 * starts with empty PlayerPrefs and timeScale 1, loads a level by name and sends handler names,
 * wait steps or dialog calls, one frame per step. Count reads the printed lines, so the ad calls
 * are checked through what the ad SDK class prints. BusHud, TrainHud and ActiveCamera gather
 * objects that several tests check together.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : SceneTest {
	/// <summary>
	/// The bus controls, which start hidden, come up on OK in a bus level and hide again on pause.
	/// </summary>
	static GameObject[] BusHud () {
		return new[] { Game.busControls, Game.busOtherControls, Game.handBrakeButton, Game.changeCameraButton, Game.pauseButton };
	}

	/// <summary>
	/// The train controls, which in Level3 appear only once boarding ends.
	/// </summary>
	static GameObject[] TrainHud () {
		return new[] { Game.trainSlider, Game.trainHornButton, Game.trainSpeedNotifier };
	}

	static int ActiveCamera () {
		// Fails unless exactly one of the four cameras is active, and returns its index.
		return Assert.Single (Enumerable.Range (0, 4), i => Game.allCameras[i].activeSelf);
	}

	[Fact]
	public void StartHidesTheControlsPlaysMusicAndShowsTheObjective () {
		// Loading the level must set time back to 1 even from a nearly stopped clock.
		Time.timeScale = 0.000001f;
		Play ("Level2");
		Assert.All (BusHud (), o => Assert.False (o.activeSelf));
		Assert.True (Sound ("GP").isPlaying);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("Drop passengers to the train Station", Game.objectiveText.text);
		Assert.True (Game.objectiveDialougScreen.activeSelf);
	}

	[Fact]
	public void OkInABusLevelClosesTheObjectiveAndShowsTheBusControls () {
		Play ("Level1", "okObjectiveButtonPressed");
		Assert.False (Game.objectiveDialougScreen.activeSelf);
		Assert.All (BusHud (), o => Assert.True (o.activeSelf));
	}

	[Fact]
	public void OkInLevel3WalksThePassengersAndShowsTheTrainControlsOnceTheyBoarded () {
		Play ("Level3", "okObjectiveButtonPressed");
		// OK starts the walkers at 3.5 and sets theBusIsHere on dude 1 to dude 4 only.
		Assert.Equal (new[] { 3.5f }, WalkerSpeeds ());
		Assert.All (Enumerable.Range (1, 8), i => Assert.Equal (i <= 4, GameObject.Find ("dude " + i).GetComponent<Animator> ().GetBool ("theBusIsHere")));
		// wait:4 stays short of the 5-second boarding time set in Scenes, and one more second
		// passes it.
		Play ("wait:4");
		Assert.All (TrainHud (), o => Assert.False (o.activeSelf));
		Play ("wait:1");
		Assert.All (TrainHud (), o => Assert.True (o.activeSelf));
		Assert.Equal (new[] { 0f }, WalkerSpeeds ());
	}

	[Fact]
	public void Level8StationSwapsCamerasAndSkipEndsTheBoarding () {
		Play ("Level8", "okObjectiveButtonPressed");
		// Kept to check that level_8_switch turns off cameras 1 to 3 and replaces them.
		GameObject[] oldCameras = Game.allCameras.Skip (1).ToArray ();
		Play ("changeCameraAngle", "level_8_switch");
		Assert.True (Game.additionalDialoug.activeSelf);
		Assert.All (oldCameras, c => Assert.False (c.activeSelf));
		Assert.Equal (new[] { Game.level8_camera_2, Game.level8_camera_3, Game.level8_camera_4 }, Game.allCameras.Skip (1));

		Play ("level8Ok");
		Assert.True (GameObject.Find ("people on train camera").GetComponent<Camera> ().enabled);
		Assert.True (Game.skipButton.activeSelf);
		// level8Ok starts the walkers at 6 and shows the skip button, which ends the boarding at
		// once.
		Assert.Equal (new[] { 6f }, WalkerSpeeds ());

		Play ("skipAnimation");
		Assert.Equal (new[] { 0f }, WalkerSpeeds ());
		Assert.False (Game.skipButton.activeSelf);
		Assert.True (Game.trainSlider.activeSelf && Game.trainHornButton.activeSelf);

		Play ("pauseButtonPressed", "resumeGame");
		Assert.True (Game.trainSlider.activeSelf && Game.trainHornButton.activeSelf);
		Assert.False (Game.busControls.activeSelf);
	}

	[Fact]
	public void Level8CameraButtonCyclesCameraZeroAndTheLevel8Cameras () {
		Play ("Level8", "okObjectiveButtonPressed", "level_8_switch", "level8Ok", "skipAnimation");
		// From the train phase, the camera button runs through the three Level8 cameras and then
		// back to slot 0.
		GameObject[] order = { Game.level8_camera_2, Game.level8_camera_3, Game.level8_camera_4, Game.allCameras[0] };
		foreach (GameObject camera in order) {
			Play ("changeCameraAngle");
			Assert.Same (camera, Game.allCameras[ActiveCamera ()]);
		}
	}

	[Fact]
	public void HandBrakeAlternatesDownAndUp () {
		Play ("Level1", "okObjectiveButtonPressed", "handBrakePressed");
		Assert.Same (Game.handBrakeDown, Game.handBrakeButton.GetComponent<Image> ().sprite);
		Assert.True (GameObject.Find ("CarMain").GetComponent<Bus> ().handBrakeOn);
		Play ("handBrakePressed");
		Assert.Same (Game.handBrakeUp, Game.handBrakeButton.GetComponent<Image> ().sprite);
		Assert.False (GameObject.Find ("CarMain").GetComponent<Bus> ().handBrakeOn);
	}

	[Fact]
	public void CameraButtonShowsTheNextOfFourCameras () {
		Play ("Level1", "okObjectiveButtonPressed");
		// Starting from Camera 1 at index 0, each press shows the next index and wraps after 3.
		foreach (int next in new[] { 1, 2, 3, 0 }) {
			Play ("changeCameraAngle");
			Assert.Equal (next, ActiveCamera ());
		}
	}

	[Fact]
	public void ControlTypeSwapsSteeringAndButtons () {
		Play ("Level1", "okObjectiveButtonPressed", "changeControlType");
		Assert.True (Game.controlsWithButtons.activeSelf);
		Assert.False (Game.controlsWithSteering.activeSelf);
		// The button's sprite names the control type a press would switch to.
		Assert.Same (Game.withSteering, Game.changeControlsButton.GetComponent<Image> ().sprite);
		Play ("changeControlType");
		Assert.False (Game.controlsWithButtons.activeSelf);
		Assert.True (Game.controlsWithSteering.activeSelf);
		Assert.Same (Game.withButtons, Game.changeControlsButton.GetComponent<Image> ().sprite);
	}

	[Fact]
	public void PauseNearlyStopsTimeAndResumeUndoesIt () {
		Play ("Level1", "okObjectiveButtonPressed", "pauseButtonPressed");
		Assert.True (Time.timeScale < 0.001f);
		Assert.All (BusHud (), o => Assert.False (o.activeSelf));
		Assert.True (Game.pauseDialoug.activeSelf);
		Assert.False (Sound ("GP").isPlaying);
		Play ("resumeGame");
		Assert.Equal (1f, Time.timeScale);
		Assert.All (BusHud (), o => Assert.True (o.activeSelf));
		Assert.False (Game.pauseDialoug.activeSelf);
		Assert.True (Sound ("GP").isPlaying);

		Play ("Level6", "okObjectiveButtonPressed", "pauseButtonPressed");
		Assert.All (BusHud (), o => Assert.False (o.activeSelf));
	}

	[Fact]
	public void RestartBuildsTheLevelAfresh () {
		Play ("Level1", "okObjectiveButtonPressed", "pauseButtonPressed");
		GamePlayScript before = Game;
		Play ("restartGame");
		// Restart is a new load, so the scene gets a new GamePlayScript and shows the objective
		// again.
		Assert.NotSame (before, Game);
		Assert.Equal ("Level1", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Game.objectiveDialougScreen.activeSelf);
	}

	[Fact]
	public void HomeLoadsTheMainMenu () {
		// Home is wired only to the three dialogs, so one must be shown first or Send refuses the
		// click.
		Play ("Level1", "showGameFailDialoug", "homeButtonPressed");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void HornPlaysAndTakesNoClickForFourSeconds () {
		Play ("Level3", "okObjectiveButtonPressed", "wait:5", "trainHorn");
		Assert.True (Sound ("Train Horn").isPlaying);
		// wait:3 stays within the four seconds in which the horn button is not interactable, so
		// the second honk is refused once; a further second makes it interactable again, and by
		// then the horn has stopped.
		Play ("wait:3", "trainHorn");
		Assert.Equal (1, Count ("trainHorn: no effect"));
		Play ("wait:1");
		Assert.True (Game.trainHornButton.GetComponent<Button> ().interactable);
		Assert.False (Sound ("Train Horn").isPlaying);
	}

	[Fact]
	public void CompletingTheFurthestLevelUnlocksOneMoreAndShowsTheCompleteDialog () {
		PlayerPrefs.SetInt ("unlockLevel", 4);
		// With unlockLevel 4, completing Level4 stores 5; completing Level1 afterwards leaves 5
		// unchanged.
		Play ("Level4", "showGameCompleteDialoug");
		Assert.Equal (5, PlayerPrefs.GetInt ("unlockLevel"));
		Assert.True (Sound ("Level Complete").isPlaying);
		Assert.Equal (1, Count ("interstitial asked for"));
		Assert.True (Game.gameCompleteDialoug.activeSelf);
		Play ("Level1", "showGameCompleteDialoug");
		Assert.Equal (5, PlayerPrefs.GetInt ("unlockLevel"));
	}

	[Fact]
	public void FailingShowsTheFailDialog () {
		Play ("Level1", "showGameFailDialoug");
		Assert.True (Sound ("Level Fail").isPlaying);
		Assert.Equal (1, Count ("interstitial asked for"));
		Assert.True (Game.gameFailDialoug.activeSelf);
	}

	[Fact]
	public void BusLightToggles () {
		Play ("Level4", "okObjectiveButtonPressed", "lightToggle");
		Assert.False (Game.buslight.activeSelf);
		Assert.Same (Game.lightOn, Game.buslightButton.GetComponent<Image> ().sprite);
		Play ("lightToggle");
		Assert.True (Game.buslight.activeSelf);
		Assert.Same (Game.lightOff, Game.buslightButton.GetComponent<Image> ().sprite);
	}

	[Fact]
	public void NextLeadsToTheFollowingLevelAndLevel8ToTheMainMenu () {
		Play ("Level1", "showGameCompleteDialoug", "nextButton");
		Assert.Equal ("Level2", Application.loadedLevelName);
		Play ("Level8", "showGameCompleteDialoug", "nextButton");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void AdsPickThePlacementInTurnOncePerSceneLoad () {
		PlayerPrefs.SetInt ("Ads", 5);
		// With Ads stored as 5, the complete dialog asks for GamePlay1 and stores 6, and the fail
		// dialog in the same load asks for nothing; after restart, the fail dialog asks for
		// GamePlay2.
		Play ("Level1", "showGameCompleteDialoug", "showGameFailDialoug");
		Assert.Equal (1, Count ("interstitial asked for"));
		Assert.Equal (1, Count ("interstitial asked for: GamePlay1"));
		Assert.Equal (6, PlayerPrefs.GetInt ("Ads"));
		Play ("restartGame", "showGameFailDialoug");
		Assert.Equal (1, Count ("interstitial asked for: GamePlay2"));
	}

	[Fact]
	public void PauseHoldsTheHornReloadAndTheBoardingCount () {
		Play ("Level3", "okObjectiveButtonPressed");
		// Sent straight to the script, so neither Send's check of the pause button nor a frame
		// comes between OK and the pause.
		Scenes.script.SendMessage ("pauseButtonPressed");
		Play ("wait:10");
		// Ten paused seconds leave the walkers at 3.5, so the 5-second boarding count does not end
		// while time is nearly stopped.
		Assert.Equal (new[] { 3.5f }, WalkerSpeeds ());
		Play ("resumeGame", "wait:5", "trainHorn", "pauseButtonPressed", "wait:10");
		Assert.Equal (new[] { 0f }, WalkerSpeeds ());
		// A honk followed by pause keeps the horn button locked through ten paused seconds; four
		// seconds after resume unlock it.
		Assert.False (Game.trainHornButton.GetComponent<Button> ().interactable);
		Play ("resumeGame", "wait:4");
		Assert.True (Game.trainHornButton.GetComponent<Button> ().interactable);
	}

	[Fact]
	public void Level3PauseStopsTheTrainAndRestartOrHomeClearTheDerailFlag () {
		Play ("Level3", "okObjectiveButtonPressed", "wait:5");
		// The train sound is started by hand so that pause can be seen to stop it and resume to
		// restart it.
		Sound ("Train Movement").Play ();
		Play ("pauseButtonPressed");
		Assert.False (Game.changeControlsButton.activeSelf);
		Assert.False (Sound ("Train Movement").isPlaying);
		Play ("resumeGame");
		Assert.True (Game.changeControlsButton.activeSelf);
		Assert.True (Sound ("Train Movement").isPlaying);

		foreach (string leave in new[] { "restartGame", "homeButtonPressed" }) {
			PlayerPrefs.SetInt ("trainDeRailed", 1);
			Play ("Level3", "showGameFailDialoug");
			PlayerPrefs.SetInt ("trainDeRailed", 1);
			Play (leave);
			// Leaving by restart or by home deletes the flag, so GetInt returns the given -1.
			Assert.Equal (-1, PlayerPrefs.GetInt ("trainDeRailed", -1));
		}
	}
}

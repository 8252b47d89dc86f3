/*
 * Checks the level selection scene: the loading overlay that cycles its sprites and then hides,
 * the buttons unlocked from the stored unlockLevel, and the level, back and Escape steps that
 * leave the scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : SceneTest {
	[Fact]
	public void OpeningShowsTheLoadingSpritesHalfASecondEachThenHides () {
		Play ("LevelSelection");
		GameObject overlay = Selection.loadingScreen;
		List<Sprite> seen = new List<Sprite> ();
		// Samples the overlay every half second, capped at nine samples; three or four sprites
		// show before it hides, in the order of loadingScreens.
		while (overlay.activeSelf && seen.Count < 9) {
			seen.Add (overlay.GetComponent<Image> ().sprite);
			Engine.Run (0.5f);
		}
		Assert.InRange (seen.Count, 3, 4);
		Assert.Equal (Selection.loadingScreens.Take (seen.Count), seen);
		Assert.Equal (1, Count ("screen logged: User In levelSelection"));
	}

	[Fact]
	public void StoredProgressUnlocksThatManyButtons () {
		PlayerPrefs.SetInt ("unlockLevel", 3);
		Play ("LevelSelection");
		for (int i = 0; i < 8; i++) {
			Assert.Equal (i < 3, Selection.level[i].GetComponent<Button> ().interactable);
			Assert.Equal (i < 3 ? 1f : 0.5f, Selection.level[i].GetComponent<Image> ().color.a);
		}
		Assert.Equal (1, PlayerPrefs.GetInt ("ChartBoastPart"));
	}

	[Fact]
	public void ALevelButtonDestroysTheMenuMusicShowsTheOverlayAndLoadsTheLevel () {
		PlayerPrefs.SetInt ("unlockLevel", 2);
		Play ("LevelSelection", "wait:3");
		Assert.False (Selection.loadingScreen.activeSelf);
		// Sent without a frame, so the music object and the overlay are checked before the load is
		// applied on the next frame.
		Scenes.Send ("level2Button");
		Assert.Null (GameObject.Find ("MM"));
		Assert.True (Selection.loadingScreen.activeSelf);
		Engine.Frame ();
		Assert.Equal ("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void BackButtonAndEscapeLoadTheMainMenu () {
		Play ("LevelSelection", "backButton");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Play ("LevelSelection", "Escape");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ProgressUnlocksFromTheFirstToAllLevelsAndLockedOnesLoadNothing () {
		Play ("LevelSelection", "level2Button");
		// With nothing stored only level 1 is open, and the click on level 2 is refused, so the
		// scene stays loaded.
		Assert.Equal (new[] { true, false }, Selection.level.Take (2).Select (l => l.GetComponent<Button> ().interactable));
		Assert.Equal ("LevelSelection", Application.loadedLevelName);

		// Completing level 1 opens level 2 and nothing further.
		Play ("level1Button", "showGameCompleteDialoug", "LevelSelection");
		Assert.True (Selection.level[1].GetComponent<Button> ().interactable);
		Assert.False (Selection.level[2].GetComponent<Button> ().interactable);

		// A stored value above 8 opens all eight buttons.
		PlayerPrefs.SetInt ("unlockLevel", 12);
		Play ("LevelSelection");
		Assert.All (Selection.level, l => Assert.True (l.GetComponent<Button> ().interactable));
	}
}

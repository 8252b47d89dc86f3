/*
 * Runs the level-selection screen. Awake plays 3 or 4 loading sprites, and Start unlocks as many
 * level buttons as the stored unlockLevel value. Each button destroys the "MM" object and loads
 * its scene. Escape acts as the back button to MainMenu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelSelectionScript : MonoBehaviour {
	public GameObject[] level;
	public GameObject loadingScreen;
	public Sprite[] loadingScreens;
	int playerPrefUnlockValue;
	int loadingArrayLimit;
	Color alphaValue;
	Image img;

	void Awake () {
		PelderixAdSdk.MelrovikAds.logScreen ("User In levelSelection");
		// Random.Range with ints excludes 5, so 3 or 4 sprites are shown, lasting 1.5 to 2
		// seconds.
		loadingArrayLimit = Random.Range (3, 5);
		print ("Alpha value : " + level[0].GetComponent<Image> ().color.a);
		StartCoroutine(loadScreenDisplay());
	}
    IEnumerator loadScreenDisplay()
    {
		loadingScreen.SetActive (true);
		for (int i = 0; i < loadingArrayLimit; i++) {
			loadingScreen.GetComponent<Image> ().sprite = loadingScreens [i];
			yield return new WaitForSeconds(0.5f);
		}
		loadingScreen.SetActive(false);
    }
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		playerPrefUnlockValue = PlayerPrefs.GetInt ("unlockLevel",1);
		print ("playerPrefUnlockValue : " + playerPrefUnlockValue);
		// unlockLevel defaults to 1, so only the first button opens at first. A stored 3 makes
		// buttons 0 to 2 opaque and interactable, and the level.Length bound stops a larger value
		// from running past the array.
		for (int i = 0; i < playerPrefUnlockValue && i < level.Length; i++) {
			// Keeps the button's RGB colour and only raises alpha to 1.
			level[i].GetComponent<Image>().color = new Color(level[i].GetComponent<Image>().color.r,level[i].GetComponent<Image>().color.g,level[i].GetComponent<Image>().color.b,1f);
			level[i].GetComponent<Button>().interactable = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			backButton();
		}
	}

	/// <summary>
	/// Every button handler below follows the same order: log, destroy "MM", start the loading
	/// sprites, then load the scene.
	/// </summary>
	public void level1Button () {
		PelderixAdSdk.MelrovikAds.logScreen ("Level 1 clicked");
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("Level1");
	}
	public void level2Button () {
		PelderixAdSdk.MelrovikAds.logScreen ("Level 2 clicked");
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("Level2");
	}
	public void level3Button () {
		PelderixAdSdk.MelrovikAds.logScreen ("Level 3 clicked");
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("Level3");
	}
	public void level4Button () {
		PelderixAdSdk.MelrovikAds.logScreen ("Level 4 clicked");
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("Level4");
	}
	public void level5Button () {
		PelderixAdSdk.MelrovikAds.logScreen ("Level 5 clicked");
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("Level5");
	}
	public void level6Button () {
		PelderixAdSdk.MelrovikAds.logScreen ("Level 6 clicked");
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("Level6");
	}
	public void level7Button () {
		PelderixAdSdk.MelrovikAds.logScreen ("Level 7 clicked");
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("Level7");
	}
	public void level8Button () {
		PelderixAdSdk.MelrovikAds.logScreen ("Level 8 clicked");
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("Level8");
	}
	public void backButton () {
		Destroy (GameObject.Find("MM"));
		StartCoroutine(loadScreenDisplay());
		Application.LoadLevel ("MainMenu");
	}
}

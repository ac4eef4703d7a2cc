/*
 * Initializes ads in Awake. If a level scene left the "RateUs" flag set, shows an interstitial and
 * a rating prompt once and then clears the flag. The exit button opens a confirm dialog and hides
 * the listed objects. isExitCalled stops a repeat press from showing the ad again until "No"
 * restores the menu.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MainMenuScript : MonoBehaviour {

	public GameObject[] hideAll;
	public GameObject exitDia;
	bool isExitCalled;

	void Awake()
	{
		AdsTest.InitializAds ();
	}

	// Use this for initialization
	void Start () {
		isExitCalled = false;
		// UIScript sets this flag to 1 when each level starts.
		if (PlayerPrefs.GetInt ("RateUs") == 1) {
			AdsTest._ShowAdmobIntertitial ();
						AdsTest.RateUs ();
						PlayerPrefs.SetInt ("RateUs", 0);
				} else {

				}
	}

	void ShowAppLovi()
	{
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			AdsTest.ExitDialog();
				}
	}

	public void ButtonPlay () {
		Application.LoadLevel (1);
	}

	public void ButtonMore(){
		AdsTest.MoreApps ();
	}

	public void ButtonYes () {
		Application.Quit ();
		}
	public void ButtonNo () {
		isExitCalled = false;
		exitDia.SetActive (false);
		foreach (GameObject go in hideAll) {
			go.SetActive (true);
									}
		}

	public void ButtonExit(){
		if (!isExitCalled) {
			AdsTest._ShowApplovin ();
			isExitCalled=true;
			exitDia.SetActive (true);
			foreach (GameObject go in hideAll) {
					go.SetActive (false);
															}
						}
	}
	}

/*
 * Shows one vehicle from GOList at a time, wrapping at both ends, and tracks whether the shown
 * vehicle is locked. setLocks reads "Vehicle2" to "Vehicle4" from PlayerPrefs and toggles one
 * shared lock overlay. Play loads the next scene only for an unlocked vehicle; otherwise it opens
 * the locked dialog. While isBusLocked is set, navigation and stat updates pause until ButtonOK.
 * Unlocking spends the "totalScore" that levels add.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class VehicleSelection : MonoBehaviour
{
	//Please attach a empty Gameobject on the screen for a display area to the script !
	public GameObject[] GOList; //List of GameObjects to assign into inspector
	int _currentID = 0;
	public Texture Gun1Texture;
	public Texture Gun2Texture;
	public Renderer planeRenderer;

	public Transform GOLocationSpot; //A empty GameObject where to set the spot

	public Text totalCash;
	public Text handling;
	public Text suspension;
	public Text topSpeed;
	public Text price;

	private int totalEarning;

	public GameObject lockedInfo;
	public GameObject[] lockedBuses;
	public int bus1Price;
	public int bus2Price;
	public int bus3Price;
	public int bus4Price;
	public GameObject diaBusLocked;
	public bool isBusLocked;
	bool isPlayTrue;

	bool isVehicleLocked;
	public void BackButton () {
		
		// Loads the scene whose build index is one below the current scene.
		Application.LoadLevel (Application.loadedLevel - 1);
		
	}


	void Start ()
	{
		// Alternates visits: the first shows an AdMob interstitial, the next waits for a Unity ad,
		// and so on.
		if (PlayerPrefs.GetInt ("VehSelectionAds") == 0) {
						AdsTest._ShowAdmobIntertitial ();
						PlayerPrefs.SetInt ("VehSelectionAds", 1);
				} else {
						StartCoroutine (ShowUnityAdWhenReady ());
						PlayerPrefs.SetInt ("VehSelectionAds", 0);
				
		}

		isVehicleLocked = false;
		totalEarning = PlayerPrefs.GetInt ("totalScore");
		// The selection resets to vehicle 0 on every visit.
		PlayerPrefs.SetInt ("SelectedTruck", 0);
		_currentID = 0;
		if (GOLocationSpot == null)
			GOLocationSpot = transform;
		foreach (GameObject go in GOList)
			go.active = false;
		// With _currentID at 0, ShowID hides and then shows item 0 after all items were hidden.
		ShowID (0);
	}

	IEnumerator ShowUnityAdWhenReady()
	{
		while(!Advertisement.IsReady())
		{
			yield return null;
		}
		Advertisement.Show();
	}


	/// <summary>
	/// isVehicleLocked comes from the latest setLocks or unlock call, so vehicle 0 plays freely.
	/// </summary>
	public void Play()
	{
		if (!isVehicleLocked) {
						Application.LoadLevel (Application.loadedLevel+1);
				} else {
		
			diaBusLocked.SetActive(true);
			isBusLocked=true;
		}
	}
	public void UnlockButton()
	{
		unlockFunction();
	}
	/// <summary>
	/// Covers ids 0 to 2 only; higher ids keep the texts of the last vehicle shown.
	/// </summary>
	public void UiManager(int n)
	{
		switch (n)
		{
		case 0:
			handling.text="Normal";
			suspension.text="Good";
			topSpeed.text="Average";
			price.text="Free";
			
			break;
			
		case 1:
			handling.text="Normal";
			suspension.text="Good";
			topSpeed.text="Good";
			
			price.text=bus2Price.ToString();
			break;
			
		case 2:
			handling.text="Best";
			suspension.text="Good";
			topSpeed.text="Best";
			price.text=bus3Price.ToString();
			break;
			
		default:
			break;
		}
	}
	
	public void Show_Next () {
		
		
		ShowNext();
		
	}
	
	public void Show_Previous () {
		ShowPrevious();
		
	}
	
	/// <summary>
	/// Only ids 0 and 1 change the texture, so later vehicles keep the last one set.
	/// </summary>
	void Update ()
	{
		if (_currentID ==0) {
			planeRenderer.material.mainTexture = Gun1Texture;	
				}
		else if (_currentID ==1) {
			planeRenderer.material.mainTexture = Gun2Texture;
				}
		if (!isBusLocked) {
			
			UiManager (_currentID);
			
			
			totalCash.text = totalEarning.ToString ();
			if (Input.GetKeyDown (KeyCode.RightArrow))
				ShowNext ();
			if (Input.GetKeyDown (KeyCode.LeftArrow))
				ShowPrevious ();
				}
		
	}
	
	/// <summary>
	/// Shows the next vehicle first, then sets its lock state, then saves the selection.
	/// </summary>
	void ShowNext()
	{
		if (!isBusLocked) {
			ShowID (_currentID+1);
			setLocks ();
			PlayerPrefs.SetInt("SelectedTruck",_currentID);
						}
	}
	
	void ShowPrevious()
	{
		if (!isBusLocked) {
			// The setLocks call after ShowID is the one that decides the lock state for the
			// vehicle now shown.
			setLocks ();
			ShowID (_currentID-1);
			setLocks ();
			PlayerPrefs.SetInt("SelectedTruck",_currentID);
						}
	}
	
	public void ButtonOK()
	{
		diaBusLocked.SetActive(false);
		isBusLocked=false;
	}
	/// <summary>
	/// All vehicles share lockedBuses[0]. A missing pref reads as 0, so vehicles 1 to 3 start
	/// locked.
	/// </summary>
	void setLocks()
	{
		
		Debug.Log ("currnt id = " + _currentID);
		if (_currentID == 0) {
			lockedBuses [0].SetActive (false);
			isVehicleLocked=false;
				}
		if (_currentID == 1 && PlayerPrefs.GetInt ("Vehicle2") == 0) {
			lockedBuses [0].SetActive (true);
			isVehicleLocked=true;
				} else if (_currentID == 1 && PlayerPrefs.GetInt ("Vehicle2") == 1) {
			lockedBuses [0].SetActive (false);	
			isVehicleLocked=false;
				}
		
		if (_currentID == 2 && PlayerPrefs.GetInt ("Vehicle3") == 0) {
			lockedBuses [0].SetActive (true);
			isVehicleLocked=true;
				} else if (_currentID == 2 && PlayerPrefs.GetInt ("Vehicle3") == 1) {
			lockedBuses [0].SetActive (false);	
			isVehicleLocked=false;
				}
		if (_currentID == 3 && PlayerPrefs.GetInt ("Vehicle4") == 0) {
			lockedBuses [0].SetActive (true);
			isVehicleLocked=true;
				} else if (_currentID == 3 && PlayerPrefs.GetInt ("Vehicle4") == 1) {
			lockedBuses [0].SetActive (false);	
			isVehicleLocked=false;
				}
		
	}
	/// <summary>
	/// The score must be greater than the price: with bus2Price 500, a total of 500 opens the
	/// locked dialog, and 501 unlocks and leaves 1. Id 0 matches no branch, so nothing happens.
	/// </summary>
	void unlockFunction()
	{
		
		if (_currentID == 1 && PlayerPrefs.GetInt ("totalScore") > bus2Price) {
			Debug.Log ("Unlocked");
			
			PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") - bus2Price);
			totalEarning = PlayerPrefs.GetInt ("totalScore");
			
			PlayerPrefs.SetInt ("Vehicle2", 1);
			
			lockedBuses [0].SetActive (false);
			isBusLocked=false;
			isVehicleLocked=false;
						
				} else if (_currentID == 1) {
					Debug.Log ("locked");
			diaBusLocked.SetActive(true);
			isBusLocked=true;
						
				}
		
		if (_currentID == 2 && PlayerPrefs.GetInt ("totalScore") > bus3Price) {
			Debug.Log ("Unlocked2");
			PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") - bus3Price);
			totalEarning = PlayerPrefs.GetInt ("totalScore");
			PlayerPrefs.SetInt ("Vehicle3", 1);
			
			lockedBuses [0].SetActive (false);
			isBusLocked = false;
			isVehicleLocked=false;
		} else if (_currentID == 2) {
					Debug.Log ("locked1");
			diaBusLocked.SetActive(true);
			isBusLocked=true;
						
				}
		if (_currentID == 3 && PlayerPrefs.GetInt ("totalScore") > bus4Price)
		{
			Debug.Log ("Unlocked2");
			PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") - bus4Price);
			totalEarning = PlayerPrefs.GetInt ("totalScore");
			PlayerPrefs.SetInt ("Vehicle4", 1);			
			lockedBuses [0].SetActive (false);
			isBusLocked = false;
			isVehicleLocked=false;
				} else if(_currentID == 3) {
					Debug.Log ("locked1");
			diaBusLocked.SetActive(true);
			isBusLocked=true;
			
		}
	}
	
	/// <summary>
	/// Wraps only exactly one step past either end. With three items, ID 3 becomes 0 and ID -1
	/// becomes 2, which suits callers stepping by 1.
	/// </summary>
	void ShowID(int ID)
	{
		
		if (ID == GOList.Length)
			ID = 0;
		else if (ID <= -1)
			ID = GOList.Length - 1;
		
		// Hides the current item before switching, so only one item stays active.
		GOList[_currentID].active = false;
		_currentID = ID;
		GOList[_currentID].active = true;
	}
}

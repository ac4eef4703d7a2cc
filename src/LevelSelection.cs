/*
 * Enables level buttons up to a saved unlock count and loads a chosen level by build index. A
 * finished Unity rewarded ad raises the saved "unlockedLevels" count by one and re-runs the button
 * loop. isRewardAdCalled blocks a second ad request until a finished result clears it. The
 * AppLovin event handler only updates an info text and, after a hidden rewarded ad, requests the
 * next one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class LevelSelection : MonoBehaviour {
	public Sprite newImage; //for open mode image
	public int totalLevels;

	public AudioClip clicked;
	public Button[] levelButton;

	int openModes; 
	int unlockedLevels;

	public GameObject loading;
	public bool isRewardAdCalled;
	public Text textAdInfo;


	// Use this for initialization
	void Start () {
		isRewardAdCalled = false;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		LoopOpenLevels();
	}
	void LoopOpenLevels()

	{
		// Caps the count at totalLevels, and the field only ever rises: with totalLevels 10 and a
		// saved 12 it becomes 10, and with a saved 3 it becomes 3.
		if (PlayerPrefs.GetInt ("unlockedLevels") <= totalLevels) {
						if (unlockedLevels <= PlayerPrefs.GetInt ("unlockedLevels"))
								unlockedLevels = PlayerPrefs.GetInt ("unlockedLevels");
				} else {
						unlockedLevels = totalLevels;
				}
		// Buttons 0 to unlockedLevels inclusive are enabled, so a count of 0 still opens the first
		// button. Buttons above the count are never disabled here, so their inspector state stays.
		for (int i = 0; i < levelButton.Length; i++) {
			//loop used to open and close buttons
			if(i<=unlockedLevels)
			{
				levelButton[i].GetComponent<Button>().interactable = true;
					levelButton[i].gameObject.transform.GetChild (0).GetComponent<Image> ().sprite=newImage;
			} 

			
		}
	}


	// Update is called once per frame
	void Update () {
	
	}

	public void OpenLevel(int level)
	{
		loading.SetActive(true);
		Application.LoadLevel (level);	

	}
	public void ShowRewardedAd()
	{
		// Keeps repeated taps from starting several polling coroutines.
		if (!isRewardAdCalled) {
			isRewardAdCalled = true;
			StartCoroutine (IsRewardAdReady ());
		}
	}
	IEnumerator IsRewardAdReady()
	{
		// Polls once per frame until the zone reports ready, then shows the ad with
		// HandleShowResult as its callback.
		while(!Advertisement.IsReady("rewardedVideoZone"))
		{
			yield return null;
		}
		ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
		Advertisement.Show("rewardedVideoZone",options);
	}

	IEnumerator IsRewardAdReadyAppLovin()
	{
		while(!AppLovin.IsIncentInterstitialReady())
		{
			yield return null;
		}
		AppLovin.ShowRewardedInterstitial();
	}


	void HandleShowResult(ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished:
			isRewardAdCalled=false;
			Debug.Log("The ad was successfully shown.");
			// The saved count is raised with no cap; LoopOpenLevels clamps it only for the
			// buttons.
			PlayerPrefs.SetInt("unlockedLevels",PlayerPrefs.GetInt("unlockedLevels") + 1);
			unlockedLevels=PlayerPrefs.GetInt("unlockedLevels");
			LoopOpenLevels();
			break;
		case ShowResult.Skipped:
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			break; 

		}
	}

	/// <summary>
	/// Matches the event text by substring, in order, so only the first matching branch runs.
	/// </summary>
	void onAppLovinEventReceived(string ev)
	{
		if (ev.Contains ("REWARDAPPROVEDINFO")) {

			textAdInfo.text="full done";
			isRewardAdCalled=false;
				}
		else if (ev.Contains ("LOADEDREWARDED")) {
			textAdInfo.text="full rew loaded";
						}
		else if (ev.Contains ("LOADREWARDEDFAILED")) {
			textAdInfo.text="full rew loaded failed";
						}
		else if (ev.Contains ("HIDDENREWARDED")) {
			textAdInfo.text="next full rew loaded failed";
			AppLovin.LoadRewardedInterstitial();

		}
	}
}

/*
 * Runs a level's HUD and its win, lose and pause flow. The static flags isGameStart, isGameOver
 * and isGamePaused are read by the enemy scripts. Start freezes time behind the objective panel
 * until BtnOk starts play. Update mirrors the player's health into the slider and counts down
 * gametime. It fails the level at health below 1 or when time runs out, and wins it when no
 * "Enemy" objects remain. Each dialog method checks the same three flags, so only the first
 * success or failure takes effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScript : MonoBehaviour
{
	private int score;
	public float gametime=20f;
	int gameTime;
	public Text timeText;
	public Text ScoreText;
	public Text mainTimeText;
	public Text timeText2;
	public GameObject objective;
	public GameObject sliderobj;
	public GameObject sliderobj1;
	public Slider slider;
	public Slider slider1;
	public bool chkslide;
	public GunHanddle deZoom;
	public GameObject dia_pause;
	public GameObject dia_success;
	public GameObject dia_failed;
	public GameObject loading;
	public GameObject timebar;
	public GameObject btn_pause;
	public GameObject[] hideAll;
	public static bool isGameStart;
	public static bool isGameOver;
	public static bool isGamePaused;
	public bool checktotalscore;
	public GameObject[] enemies;
	public Text uiScore;
	public Text uiDistance;
	bool isPausedCalled;

	void Awake()
	{
		AdsTest.StartSessionLeadBolt ();
	}

	void Start()
	{
		// Tells the main menu to show its rating prompt on the next visit.
		PlayerPrefs.SetInt ("RateUs", 1);
		// Time stays frozen until BtnOk sets timeScale back to 1.
		Time.timeScale = 0;
	
		sliderobj=GameObject.FindGameObjectWithTag("Slider");
		slider= GameObject.FindGameObjectWithTag("Slider").GetComponent<Slider>();
		isGamePaused = false;
		isGameOver=false;
		isGameStart = false;
		objective.SetActive (true);
		checktotalscore=false;
	}
	public void ScoreShow(int uiscore)
	{
		uiScore.text = "Score: " + uiscore.ToString();
		score = uiscore;
	}
	public void DistanceShow(int uidistance)
	{
		uiDistance.text = "Distance: " + uidistance.ToString();
	}
	
	void Update()
	{
	slider.value=GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeathScript>().health;
		// The slider value is health itself, so any health below 1 fails the level.
		if(slider.value<1)
			Dia_Failed();
		enemies=GameObject.FindGameObjectsWithTag("Enemy");
		if(enemies.Length==0)
		{
			// This is scheduled again on every frame with no enemies. Invoke waits in scaled time,
			// and Dia_Success's flag check makes only the first call count.
			Invoke("Dia_Success",1);
			if(GameObject.FindGameObjectWithTag("hostage")!=null)
			{
				GameObject.FindGameObjectWithTag("hostage").GetComponent<AIChecking>().enabled=true;
				GameObject.FindGameObjectWithTag("hostage").GetComponent<RunScript>().enabled=true;

			}
		}
		// The texts show gameTime from the previous frame, because it is refreshed only
		// afterwards, truncated: gametime 12.7 gives 12.
		mainTimeText.text = gameTime.ToString();
		timeText.text = gameTime.ToString();
		ScoreText.text =score.ToString();
		timeText2.text = gameTime.ToString();
		gameTime = (int)gametime;
		if(!isGamePaused && !isGameOver && isGameStart)
		{
		   // The countdown runs until gametime drops below 0, and the next running frame calls
		   // Dia_Failed.
		   if(gametime >=0)
		   {	
				gametime-=Time.deltaTime;
			}	 
			else
			{
				Dia_Failed();
			}
		}
	}
	public void Dia_Success()
	{	
		 if( !isGamePaused && !isGameOver && isGameStart)
		 {
			// Stores this scene's index minus 2, and only if that is higher than before. Clearing
			// scene 5 saves 3, and LevelSelection then enables buttons 0 to 3.
			if (PlayerPrefs.GetInt ("unlockedLevels") < Application.loadedLevel-2)
				PlayerPrefs.SetInt ("unlockedLevels", Application.loadedLevel-2);

		AdsTest._ShowAdmobIntertitial ();
			
			Time.timeScale =0;
		dia_success.SetActive(true);
		isGameOver=true;
			DeactiveActiveAll(false);
		// Adds the level's score to the saved total that VehicleSelection spends on unlocks.
		PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore")+score);
		deZoom.Zoom(false);
		GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
		GameObject.FindGameObjectWithTag("Player").GetComponent<CharacterMotor>().enabled=false;
		sliderobj.SetActive(false);

		}
	}
	public void Dia_Failed()
	{
		if (!isGamePaused && !isGameOver && isGameStart) 
		{
			AdsTest._ShowAdmobIntertitial ();
		Time.timeScale = 0;
			isGameOver=true;
		dia_failed.SetActive(true);
			DeactiveActiveAll(false);
		GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
		GameObject.FindGameObjectWithTag("Player").GetComponent<CharacterMotor>().enabled=false;

		deZoom.Zoom(false);
		sliderobj.SetActive(false);
		}
	}
	public void Dia_Paused()
	{
		if (!isGamePaused && !isGameOver && isGameStart) {
		deZoom.Zoom(false);
		isGamePaused=true;
		Time.timeScale=0;
		dia_pause.SetActive(true);
		GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=false;
			DeactiveActiveAll(false);
		}
	}

	public void Btn_MainMenu()
	{
		loading.SetActive(true);
		Application.LoadLevel(1);
		
	}
	/// <summary>
	/// Pauses first, then shows Chartboost on the first press in this scene and Leadbolt on later
	/// presses.
	/// </summary>
	public void Btn_Paused()
	{

		Dia_Paused ();
		if (!isPausedCalled) 
		{
			AdsTest._ShowChartboostIntertitial ();
			isPausedCalled = true;
		}
		else 
		{
			AdsTest._ShowLeadboltIntertestial ();
		}
	}

	public void Btn_Restart()
	{
		// timeScale carries across scene loads, so it must be reset to 1 before reloading.
		Time.timeScale=1;
		loading.SetActive(true);
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Btn_Resume()
	{
		isGamePaused = false;
		Time.timeScale=1;
		dia_pause.SetActive(false);
		DeactiveActiveAll (true);
		GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled=true;

		
	}
	public void Btn_Next()
	{
		loading.SetActive(true);
		// Leadbolt shows only when leaving even-numbered scenes.
		if (Application.loadedLevel % 2 == 0) {
			AdsTest._ShowLeadboltIntertestial ();
		}
		Time.timeScale=1;
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void DeactiveActiveAll(bool active)
	{
			foreach (GameObject go in hideAll) {
				go.SetActive (active);
					}
	}

	/// <summary>
	/// Hides the objective panel, sets isGameStart so the countdown and enemies begin, and
	/// unfreezes time.
	/// </summary>
	public void BtnOk()
	{
		objective.SetActive(false);
		isGameStart = true;
		DeactiveActiveAll (true);
		Time.timeScale=1;
	}
	public void BtnLevels()
	{
		loading.SetActive(true);
		Application.LoadLevel(2);
	}
}

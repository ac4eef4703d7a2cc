/*
 * On Return, saves a screenshot at three times the screen resolution, numbered by a PlayerPrefs
 * counter raised after each capture.
 */
using UnityEngine;

public class ScreenCap : MonoBehaviour 
{
	private int m;
	
	void Start()
	{

	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Return))
		{
			Application.CaptureScreenshot("transport" +PlayerPrefs.GetInt("Screen")+".png",3);
			PlayerPrefs.SetInt("Screen",PlayerPrefs.GetInt("Screen")+1);
		}

	}
}

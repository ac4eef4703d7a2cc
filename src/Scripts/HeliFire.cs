using UnityEngine;

public class HeliFire : MonoBehaviour
{
	public int damage;
	
	// Update is called once per frame
	void Update ()
	{
		if(!UIScript.isGamePaused && !UIScript.isGameOver && UIScript.isGameStart)
		{
			GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeathScript>().PlayerHealth(damage);
		}
	}
}

/*
 * Holds the player's health. PlayerHealth subtracts damage at most once per second: isFiring
 * blocks further hits until a one-second coroutine clears it. WaitForSeconds uses scaled time, so
 * the window does not end while timeScale is 0.
 */
using UnityEngine;
using System.Collections;

public class PlayerHeathScript : MonoBehaviour
{
	bool isFiring;
	public int health = 100;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(health <= 0) {
			Debug.Log("GameOver");
		}
	
	
	}
	public void PlayerHealth(int damage)
	{
		if (!isFiring) {
			health -= damage;
			
			Debug.Log("health - "+ health);
			
			isFiring = true;
			StartCoroutine (EnemyFiring(1));
		}
	}
	IEnumerator EnemyFiring(float t)
	{
		if(isFiring)
		{
			yield return new WaitForSeconds(t);
			isFiring = false;
			
		}
	}
}

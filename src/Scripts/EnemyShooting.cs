using UnityEngine;

public class EnemyShooting : MonoBehaviour
{
	private AudioClip clip;
	public AudioSource audioSource;
	// Use this for initialization
	void Start ()
	{
		audioSource = gameObject.AddComponent<AudioSource>();
		clip=Resources.Load("gun shot") as AudioClip;
	}
	public void Shooting()
	{
		if( !audioSource.isPlaying )
		{
			audioSource.PlayOneShot(clip);	
		}
	}
}

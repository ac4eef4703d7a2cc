/*
 * Start adds an AudioSource and loads a clip from Resources. Either blast method shows the fire
 * object and disables HeliFire on the object with its tag, if one exists. It then adds a Rigidbody
 * pushed down with a force of 3000 and plays the clip unless that source is already playing.
 */
using UnityEngine;

public class Tankblast : MonoBehaviour
{
	public GameObject fire;
	private AudioClip clip;
		public AudioSource audioSource;
	// Use this for initialization
	void Start ()
	{
		audioSource = gameObject.AddComponent<AudioSource>();
		clip=Resources.Load("blast sound") as AudioClip;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void TankBlast()
	{
	
		fire.SetActive(true);
		if(GameObject.FindGameObjectWithTag("helifire")!=null)
		GameObject.FindGameObjectWithTag("helifire").GetComponent<HeliFire>().enabled=false;
	gameObject.AddComponent<Rigidbody>().AddForce(0,-3000,0);
		if( !audioSource.isPlaying )
		{
			audioSource.PlayOneShot(clip);	
		}
	}
	public void TankBlast1()
	{
	
		fire.SetActive(true);
		if(GameObject.FindGameObjectWithTag("helifire1")!=null)
		GameObject.FindGameObjectWithTag("helifire1").GetComponent<HeliFire>().enabled=false;
		gameObject.AddComponent<Rigidbody>().AddForce(0,-3000,0);
		if( !audioSource.isPlaying )
		{
			audioSource.PlayOneShot(clip);	
		}
	}
}

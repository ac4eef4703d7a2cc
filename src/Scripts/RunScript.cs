using UnityEngine;

public class RunScript : MonoBehaviour
{
private Animation anim;
	// Use this for initialization
	void Start ()
	{
		anim=gameObject.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame; needs an Animation component with a clip named run.
		anim.Play("run");
	}
}

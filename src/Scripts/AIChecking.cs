using UnityEngine;

public class AIChecking : MonoBehaviour
{
	public float speed;
	private CharacterController cc;
	// Use this for initialization
	void Start ()
	{
		cc = gameObject.GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		cc.Move(transform.forward*speed*Time.deltaTime);
	}
}

/*
 * Counts down 300 frames, not seconds, then moves the object 24 units in x and 10 in z and
 * restarts the count.
 */
using UnityEngine;

public class Targethange : MonoBehaviour
{
	private float timethink = 300f;

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(timethink <=0)
		{
			transform.position=new Vector3(transform.position.x+24f,transform.position.y,transform.position.z+10f);
			timethink=300f;
		}
			
		else
			timethink--;
	}
}

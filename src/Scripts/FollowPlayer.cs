/*
 * Each frame, compares the distance to target against minRange and maxRange while UIScript's
 * static flags say play is running. Between the two ranges it chases with the CharacterController.
 * At or inside minRange, or while check is set, it fires through whichever shooting components
 * exist, sets the Animator "fire" bool and damages the Player. It then widens maxRange around the
 * current distance. Beyond maxRange the fire animation stops.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
    public Transform target;
	public int minRange;
	public int maxRange;
 
    private Transform myself;
	private CharacterController cc;
	public float speed;
	private Animation anim;
	public bool check;
	public SphereCollider spc;
	private Animator Shoot;
	public bool firecheck;
	void Start()
	{
		myself=transform;                
     
        cc = gameObject.GetComponent<CharacterController>();
		if(gameObject.GetComponent<Animator>()!=null)
		{
			Shoot=gameObject.GetComponent<Animator>();
		}
		if(gameObject.GetComponent<Animation>()!=null)
		{
			anim=gameObject.GetComponent<Animation>();
		}
	}
	void Update()
{
if(Vector3.Distance(transform.position,target.position) <maxRange && Vector3.Distance(transform.position,target.position) >minRange  && !UIScript.isGamePaused && !UIScript.isGameOver && UIScript.isGameStart)
{
	gameObject.GetComponent<AIChecking>().enabled=false;
	transform.LookAt(target);
	spc.enabled=false;
	
		if(gameObject.GetComponent<Animation>()!=null)
		{
		anim.Play("run");	
		}
    Vector3 targetDirection = this.target.transform.position - myself.position;
    // The normalized direction times speed, times deltaTime, moves speed units per second whatever
    // the distance.
    targetDirection = targetDirection.normalized * speed;
    cc.Move(targetDirection*Time.deltaTime);
}
if(Vector3.Distance(transform.position,target.position)<=minRange||check)
{
	if(!UIScript.isGamePaused && !UIScript.isGameOver && UIScript.isGameStart)
	{
		if(gameObject.GetComponent<EnemyShooting1>()!=null)
		{
	gameObject.GetComponent<EnemyShooting1>().Shooting();
		}
		if(gameObject.GetComponent<EnemyShooting>()!=null)
		{
	gameObject.GetComponent<EnemyShooting>().Shooting();
		}
		if(gameObject.GetComponent<Animator>()!=null)
		{
			Shoot.SetBool("fire",true);
		}
	gameObject.GetComponent<AIChecking>().enabled=false;
		// PlayerHeathScript ignores hits within one second of the last one, so this lands at most
		// once per second.
		GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeathScript>().PlayerHealth(7);
			 // Sets maxRange to the current distance plus 5: at 3.7 units, (int)3.7 + 5 = 8. This
			 // keeps the enemy from chasing again right after it fires.
			 maxRange=(int)Vector3.Distance(transform.position,target.position)+5;
		transform.LookAt(target);
	}
}
	if(Vector3.Distance(transform.position,target.position)>maxRange) 
	{
		if(gameObject.GetComponent<Animator>()!=null)
		{
		Shoot.SetBool("fire",false);
		// check is reset only on objects that have an Animator.
		check=false;
		}
	}
}
}

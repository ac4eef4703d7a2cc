/*
 * A chase-and-fire enemy driven by range checks against target. It needs an Animator and
 * EnemyShooting1 on the same object, and it deals 15 damage through PlayerHeathScript. Leaving
 * maxRange turns AIChecking back on and stops the fire animation.
 */
using UnityEngine;

public class FollowPlayer1 : MonoBehaviour
{
    public Transform target;
	public int minRange;
	public int maxRange;
 
    private Transform myself;
	private CharacterController cc;
	public float speed;
	
	public bool check;
	public SphereCollider spc;
	private Animator Shoot;
	void Start()
	{
		myself=transform;                
     
        cc = gameObject.GetComponent<CharacterController>();
		Shoot=gameObject.GetComponent<Animator>();
	}

	void Update()
{

// && binds before ||, so a set check enters this branch at any distance.
if(Vector3.Distance(transform.position,target.position)<maxRange && Vector3.Distance(transform.position,target.position) > minRange || check)
{
	if(!UIScript.isGamePaused && !UIScript.isGameOver && UIScript.isGameStart)
	{
	
	transform.LookAt(target);
	spc.enabled=false;
    Vector3 targetDirection = this.target.transform.position - myself.position;
    targetDirection = targetDirection.normalized * speed;
    cc.Move(targetDirection*Time.deltaTime);
	}
	// This runs even while paused or before the game starts, because it sits outside the inner
	// flag check.
	gameObject.GetComponent<AIChecking>().enabled=false;
}
	
if(Vector3.Distance(transform.position,target.position)<=minRange  && !UIScript.isGamePaused && !UIScript.isGameOver && UIScript.isGameStart)
{
	gameObject.GetComponent<EnemyShooting1>().Shooting();
		Shoot.SetBool("fire",true);
	GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHeathScript>().PlayerHealth(15);
	transform.LookAt(target);
	// Clearing check after a shot lets range alone decide the next chase.
	check=false;
}
if(Vector3.Distance(transform.position,target.position)>maxRange) 
	{
	gameObject.GetComponent<AIChecking>().enabled=true;
			Shoot.SetBool("fire",false);
	}
}
	
}

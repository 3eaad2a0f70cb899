/*
 * Moves an enemy along a NavMesh toward the object tagged "Victim", replays an attack animation
 * once Stop is called, and picks a death animation from its position relative to the object tagged
 * "Player". Start finds both tagged objects, sets the destination and holds the agent until the Go
 * coroutine releases it after a random delay. Update runs the attack countdown while alive and
 * disables the agent after death. Stop, DeathAnim and PositionOnUser use the agent and Player2, so
 * they rely on Start having run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Victims_Hit_Body),typeof(CharacterController))]
[RequireComponent(typeof(DamageManager))]
public class Enemy : MonoBehaviour
{
	public float GravityMult = 1f;
	public float Slip = 10f;
	private float fallvelocity;
	public Transform Player2;
	public Transform Myself;
	public float Speed = 30f;
	public AudioClip[] footstepSound;
	public Vector3 targetPosition;
	public string walkPose = "walk";
	public string deathLeft = "left_fall";
	public string deathRight = "right_fall";
	public string deathAnim = "back_fall";
	public string attack = "attack";
	public int damage = 1;
	public int timethink;
	public float DistanceToGround = 0.1f;
	private CharacterController characterController;
	private bool isDead;
	private Vector3 dir;
	private float angle;
	private NavMeshAgent agent;
	public Transform Target;

	private void Start()
	{
		agent = GetComponent<NavMeshAgent>();
		characterController = GetComponent<CharacterController>();
		Player2 = GameObject.FindGameObjectWithTag("Player").transform;
		Target = GameObject.FindGameObjectWithTag("Victim").transform;
		// The destination is set and the agent held at once, so every enemy waits in place until
		// Go resumes it.
		agent.SetDestination(Target.position);
		agent.Stop ();
		StartCoroutine ("Go");
	}

	IEnumerator Go(){
		// Each enemy waits its own 0 to 5 seconds, then moves at a random speed from 1 to 2.
		yield return new WaitForSeconds(Random.Range(0f, 5f));
		agent.Resume();
		agent.speed = Random.Range (1f, 2f);
	}

	public Vector3 moveDirection = Vector3.zero;

	public bool attacking = false;

	private Vector3 vect;

	private float attackTime;

	public float delayBetweenAttack;

	private bool isGrounded;

	void Update ()
	{
		if (!isDead) {
            if (attacking) {
            	attackTime -= Time.deltaTime;
				// With delayBetweenAttack 2, Stop sets the timer to 2, so the first attack plays
				// about 2 seconds later and every 2 seconds after that.
				if(attackTime<0){
					attackTime = delayBetweenAttack;
					Myself.GetComponent<Animation>().CrossFade (attack, 0.3f);
				}
            }
		} 
		else {
			// This runs every frame after DeathAnim, keeping the agent off.
			agent.enabled = false;
		}
	}
	
	/// <summary>
	/// Returns true when the controller reports grounded, or else when a downward ray from the
	/// collider centre hits within DistanceToGround + 0.1 (0.2 by default); returns false without a
	/// collider.
	/// </summary>
	public bool GroundChecking() {
		if(GetComponent<Collider>()) {
			/* Проверить является ли данный объект земелей */
			if (characterController.isGrounded) {
				return true;
			}

			/**
			 * Если нет, то осуществить проверку с помощью Raycast
			 * начиная от середины данного объекта
			 * */
			RaycastHit  hit;
			if (Physics.Raycast(GetComponent<Collider>().bounds.center, -Vector3.up, out hit, DistanceToGround + 0.1f)) {
				return true;
			}
		}
		return false;
	}

    public void DeathAnim()
    {
        isDead = true;
        PositionOnUser();
    }

    public void PositionOnUser()
    {
        dir = transform.forward;
        // The angle lies between 0 and 180 degrees: 0 means the enemy faces straight away from the
        // player.
        angle = Vector3.Angle(dir, transform.position - Player2.position);

        // The signs of the z and y offsets from the player choose a branch, and the angle band (45
        // to 135, under 45, over 135) chooses the clip; for example z ≥ 0, y ≥ 0 and angle 30
        // plays deathRight.
        if ((transform.position - Player2.position).z >= 0)
        {
        	if ((transform.position - Player2.position).y >= 0)
        	{
				if (angle >= 45 && angle <= 135){
					Myself.GetComponent<Animation>().CrossFade (deathLeft, 0.3f);
				}else
				if (angle < 45){
					Myself.GetComponent<Animation>().CrossFade (deathRight, 0.3f);
				}else
				{
					Myself.GetComponent<Animation>().CrossFade(deathAnim, 0.3f);
				}
				
			}else{
				// Below the player, any angle outside 45 to 135 plays deathAnim.
				if (angle >= 45 && angle <= 135){
					Myself.GetComponent<Animation>().CrossFade (deathLeft, 0.3f);
				}else
				if (angle < 45){
					Myself.GetComponent<Animation>().CrossFade(deathAnim, 0.3f);
				}else
				{
					Myself.GetComponent<Animation>().CrossFade(deathAnim, 0.3f);
				}
			}
        }
        else
        {
        	
        	// With a negative z offset, deathLeft and deathRight trade places against the branch
        	// above.
        	if ((transform.position - Player2.position).y >= 0)
        	{
				if (angle >= 45 && angle <= 135){
					Myself.GetComponent<Animation>().CrossFade (deathRight, 0.3f);
				}else
				if (angle < 45){
					Myself.GetComponent<Animation>().CrossFade (deathLeft, 0.3f);
				}else
				{
					Myself.GetComponent<Animation>().CrossFade(deathAnim, 0.3f);
				}
				
			}else{
				if (angle >= 45 && angle <= 135){
					Myself.GetComponent<Animation>().CrossFade (deathRight, 0.3f);
				}else
				if (angle < 45){
					Myself.GetComponent<Animation>().CrossFade(deathAnim, 0.3f);
				}else
				{
					Myself.GetComponent<Animation>().CrossFade(deathAnim, 0.3f);
				}
			}
        	
            
        }
    }
    

    public int GetDamage()
    {
        return damage;
    }

    public void DestroyMe()
    {
    }
    
    /// <summary>
    /// Only the first call acts; later calls while attacking change nothing.
    /// </summary>
    public void Stop(){
    	if(!attacking){
	    	agent.enabled = false;
	    	attacking = true;
			attackTime = delayBetweenAttack;
    	}
    }



}

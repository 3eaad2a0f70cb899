/*
 * Damages a victim when an object tagged Enemy collides with it, limited by a cooldown, and halts
 * enemies entering its trigger. OnCollisionEnter applies the enemy's damage through the damage
 * manager and starts the cooldown; Update counts it down and re-enables damage. Start falls back
 * to a VictimsDmgManager on the same object when none is assigned.
 */
using UnityEngine;

[RequireComponent(typeof(Enemy))]
public class Victims_Hit_Body : MonoBehaviour {
	public VictimsDmgManager damageManage;
	public bool isOnTrigger;
	private float timeToDamage = 0F;
	public float delayBetweenDamage= 0.5f;
	private bool mayDamage = true;

	// Use this for initialization
	void Start () {
		if(damageManage == null)
		{
			damageManage = GetComponent<VictimsDmgManager> ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (!mayDamage)
		{
			timeToDamage -= Time.deltaTime;
		
			// Example: with delayBetweenDamage 0.5, damage resumes on the first frame after more
			// than 0.5 seconds have elapsed.
			if(timeToDamage < 0.0f)
			{
				mayDamage = true;
			}    
		}
	}                                                   
	                                                    
	void OnCollisionEnter(Collision other)  
	{
		if (other.gameObject.tag == "Enemy" && mayDamage && damageManage)
		{
			damageManage.ApplyDamage(other.gameObject.GetComponent<Hit_Body>().RootObject.GetComponent<Enemy>().GetDamage());
			mayDamage = false;                              
			timeToDamage= delayBetweenDamage;               
		}                                                   
	}                                                       
	                                                        
	public void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.tag == "Enemy") 
		{
			isOnTrigger = true;
			other.gameObject.GetComponent<Hit_Body>().RootObject.GetComponent<Enemy>().Stop(); 
		}
	}
}

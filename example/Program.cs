// Does the engine's part: builds the scenes in code, as their scene files would, and runs frames.
using System;
using UnityEngine;
using UnityEngine.UI;

// The fader runs alone first; nextLevelName is set after AddComponent has already sent Awake, so
// only Start and later calls can see it.
GameObject logo = new GameObject("Logo");
logo.AddComponent<Image>();
logo.AddComponent<ScreenFader>().nextLevelName = "Level1";
// Frames run until a level load sets loadedLevelName; LoadLevel also empties the engine's objects
// and timers, so the scene below is built on an empty list.
while (Application.loadedLevelName == null)
	Engine.Frame();
Log("fader loaded " + Application.loadedLevelName);

// The player stands at z -3 and the victim at the origin; the enemies spawned at z 4 and 8 face -z
// toward them.
new GameObject("Player") { tag = "Player" }.transform.position = new Vector3(0, 0, -3);
GameObject victim = new GameObject("Victim") { tag = "Victim" };
victim.AddComponent<Victims_Hit_Body>();
VictimsDmgManager health = victim.AddComponent<VictimsDmgManager>();
GameObject ground = new GameObject("Ground");
ground.transform.position = new Vector3(0, -0.6f, 0);
// Bounds centred at y -0.6 with height 1 span -1.1 to -0.1.
ground.AddComponent<Collider>().size = new Vector3(100, 1, 100);
Enemy[] enemies = { Spawn("near enemy", 4), Spawn("far enemy", 8) };

bool[] walking = new bool[enemies.Length];
int hp = health.HP;
// 15 seconds of simulated time, which is 750 frames at the stub's fixed 0.02 s step.
for (float end = Time.time + 15; Time.time < end;)
{
	Engine.Frame();
	for (int i = 0; i < enemies.Length; i++)
	{
		Enemy enemy = enemies[i];
		NavMeshAgent agent = enemy.GetComponent<NavMeshAgent>();
		if (!walking[i] && !agent.isStopped)
		{
			walking[i] = true;
			Log($"{enemy.gameObject.name} walks at {agent.speed:0.00}");
		}
		// As the physics engine: the enemy enters the victim's trigger, then its swings touch the victim.
		if ((enemy.transform.position - victim.transform.position).magnitude < 1)
		{
			// The trigger is sent only while the enemy is not yet attacking, so once per approach;
			// the collision is sent on every frame the enemy stays within 1 unit.
			if (!enemy.attacking)
			{
				victim.SendMessage("OnTriggerEnter", enemy.GetComponent<CharacterController>());
				Log($"{enemy.gameObject.name} stops: attacking {enemy.attacking}");
			}
			victim.SendMessage("OnCollisionEnter", new Collision { gameObject = enemy.gameObject });
		}
		// lastClip is cleared after logging, so each CrossFade is printed once.
		Animation model = enemy.Myself.GetComponent<Animation>();
		if (model.lastClip != null)
		{
			Log($"{enemy.gameObject.name} plays {model.lastClip}");
			model.lastClip = null;
		}
	}
	if (health.HP != hp)
		Log("victim health " + (hp = health.HP));
}

// One enemy is shot, as the shooting code would do.
enemies[0].DeathAnim();
Engine.Frame();
Log($"{enemies[0].gameObject.name} is shot, falls {enemies[0].Myself.GetComponent<Animation>().lastClip}, agent enabled {enemies[0].GetComponent<NavMeshAgent>().enabled}");
Log($"{enemies[1].gameObject.name} on the ground: GroundChecking() {enemies[1].GroundChecking()}");

// Time is right-aligned in six characters with two decimals, so 1.5 prints as "  1.50s".
static void Log(string text) => Console.WriteLine($"{Time.time,6:0.00}s {text}");

static Enemy Spawn(string name, float z)
{
	GameObject body = new GameObject(name) { tag = "Enemy" };
	body.transform.position = new Vector3(0, 0, z);
	// Turns the enemy to face -z, toward the victim at the origin.
	body.transform.forward = new Vector3(0, 0, -1);
	body.AddComponent<NavMeshAgent>();
	body.AddComponent<CharacterController>();
	body.AddComponent<DamageManager>();
	body.AddComponent<Victims_Hit_Body>();
	body.AddComponent<Hit_Body>().RootObject = body;
	Enemy enemy = body.AddComponent<Enemy>();
	enemy.delayBetweenAttack = 1.5f;
	// The model is a separate object whose own transform stays at the origin, so Myself does not
	// move with the body.
	enemy.Myself = new GameObject(name + " model").AddComponent<Animation>().transform;
	return enemy;
}

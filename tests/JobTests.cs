/*
 * xUnit tests that build a small scene with the stub engine, run a counted number of frames, and
 * check Enemy, Victims_Hit_Body and ScreenFader through what they change: the agent, the animation
 * clip, HP, image alpha and the loaded level name. Engine, Time and Application are static, so the
 * constructor resets them before each test. It then adds a tagged player and victim, and MakeEnemy
 * builds the tagged body with its agent, controller, Hit_Body and separate model.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one at a time: the scene and the time are shared.
public class JobTests
{
	GameObject victim;

	public JobTests()
	{
		Engine.Clear();
		Time.time = 0;
		Application.loadedLevelName = null;
		new GameObject("Player") { tag = "Player" };
		victim = new GameObject("Victim") { tag = "Victim" };
	}

	static Enemy MakeEnemy(Vector3 position)
	{
		GameObject body = new GameObject("Enemy") { tag = "Enemy" };
		body.transform.position = position;
		body.AddComponent<NavMeshAgent>();
		body.AddComponent<CharacterController>();
		body.AddComponent<Hit_Body>().RootObject = body;
		Enemy enemy = body.AddComponent<Enemy>();
		enemy.Myself = new GameObject("Model").AddComponent<Animation>().transform;
		return enemy;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	[Fact]
	public void EnemyStandsThenWalksToTheVictim()
	{
		victim.transform.position = new Vector3(0, 0, 100);
		Enemy enemy = MakeEnemy(Vector3.zero);
		NavMeshAgent agent = enemy.GetComponent<NavMeshAgent>();
		// The first frame runs Start; the test expects the agent aimed at the victim's z of 100
		// but still stopped.
		Frames(1);
		Assert.Equal(100, agent.destination.z);
		Assert.True(agent.isStopped);
		// After 252 frames, about 5.04 s, the agent is expected to be moving at a speed from 1 to
		// 2.
		Frames(251);
		Assert.False(agent.isStopped);
		Assert.InRange(agent.speed, 1, 2);
		float z = enemy.transform.position.z;
		// 50 frames of 0.02 s make one second, so the distance covered equals the speed to three
		// decimals.
		Frames(50);
		Assert.Equal(agent.speed, enemy.transform.position.z - z, 3);
	}

	[Fact]
	public void StopSwitchesTheAgentOffAndAttacksEveryDelay()
	{
		Enemy enemy = MakeEnemy(Vector3.zero);
		enemy.delayBetweenAttack = 1;
		Animation model = enemy.Myself.GetComponent<Animation>();
		Frames(1);
		enemy.Stop();
		Assert.False(enemy.GetComponent<NavMeshAgent>().enabled);
		// The second Stop comes at t 0.92; the attack is expected between t 1.00 and 1.04, one
		// delay after the first Stop, so a repeated Stop does not restart the wait.
		Frames(45);
		enemy.Stop();
		Frames(4);
		Assert.Null(model.lastClip);
		Frames(2);
		Assert.Equal("attack", model.lastClip);
		model.lastClip = null;
		// The next attack is expected between t 2.00 and 2.08, one delay later.
		Frames(48);
		Assert.Null(model.lastClip);
		Frames(4);
		Assert.Equal("attack", model.lastClip);
	}

	// The player stands at the origin; y and z place the enemy, forward is where it faces.
	[Theory]
	[InlineData(0, 5, 1, 0, "left_fall")]
	[InlineData(0, 5, 0, 1, "right_fall")]
	[InlineData(0, 5, 0, -1, "back_fall")]
	[InlineData(-1, 5, 1, 0, "left_fall")]
	[InlineData(-1, 5, 0, 1, "back_fall")]
	[InlineData(0, -5, 1, 0, "right_fall")]
	[InlineData(0, -5, 0, -1, "left_fall")]
	[InlineData(0, -5, 0, 1, "back_fall")]
	[InlineData(-1, -5, 1, 0, "right_fall")]
	[InlineData(-1, -5, 0, -1, "back_fall")]
	public void DeathAnimPlaysTheFallThatPositionPicks(int y, int z, int forwardX, int forwardZ, string fall)
	{
		// The player is at the origin, so y and z set which side of it the enemy stands on, and
		// forward sets which way the enemy faces.
		Enemy enemy = MakeEnemy(new Vector3(0, y, z));
		enemy.transform.forward = new Vector3(forwardX, 0, forwardZ);
		Frames(1);
		enemy.DeathAnim();
		Frames(1);
		Assert.Equal(fall, enemy.Myself.GetComponent<Animation>().lastClip);
		Assert.False(enemy.GetComponent<NavMeshAgent>().enabled);
	}

	[Fact]
	public void GroundCheckingFindsGroundWithinReach()
	{
		Enemy enemy = MakeEnemy(Vector3.zero);
		Frames(1);
		Assert.False(enemy.GroundChecking());
		GameObject ground = new GameObject("Ground");
		ground.AddComponent<Collider>();
		// A unit collider centred at y -0.69 spans -1.19 to -0.19; the test expects it in reach,
		// and expects the same box at -0.71, with its top at -0.21, out of reach.
		ground.transform.position = new Vector3(0, -0.69f, 0);
		Assert.True(enemy.GroundChecking());
		ground.transform.position = new Vector3(0, -0.71f, 0);
		Assert.False(enemy.GroundChecking());
		// The test expects isGrounded on its own to give true, even with the ground out of reach.
		enemy.GetComponent<CharacterController>().isGrounded = true;
		Assert.True(enemy.GroundChecking());
	}

	[Fact]
	public void VictimStopsEnemiesAndTakesTheirDamageOncePerDelay()
	{
		VictimsDmgManager health = victim.AddComponent<VictimsDmgManager>();
		Victims_Hit_Body body = victim.AddComponent<Victims_Hit_Body>();
		Enemy enemy = MakeEnemy(Vector3.zero);
		enemy.damage = 3;
		Frames(1);
		GameObject crate = new GameObject("Crate");
		// A collider without an enemy must neither set the trigger flag nor cause damage.
		victim.SendMessage("OnTriggerEnter", crate.AddComponent<Collider>());
		victim.SendMessage("OnCollisionEnter", new Collision { gameObject = crate });
		Assert.False(body.isOnTrigger);
		Assert.Equal(100, health.HP);
		victim.SendMessage("OnTriggerEnter", enemy.GetComponent<CharacterController>());
		Assert.True(body.isOnTrigger);
		Assert.True(enemy.attacking);
		// Thirty collisions over 0.6 s with damage 3 must leave HP at 94, so only two of them may
		// count.
		for (int i = 0; i < 30; i++)
		{
			victim.SendMessage("OnCollisionEnter", new Collision { gameObject = enemy.gameObject });
			Frames(1);
		}
		Assert.Equal(94, health.HP);
	}

	[Theory]
	[InlineData("Level1", "Level1")]
	[InlineData("", null)]
	public void ScreenFaderFadesInThenOutAndLoadsTheNextLevel(string nextLevelName, string loaded)
	{
		GameObject logo = new GameObject("Logo");
		Image image = logo.AddComponent<Image>();
		logo.AddComponent<ScreenFader>().nextLevelName = nextLevelName;
		// The image starts transparent and is expected at alpha 240/255 after one second, with no
		// level loaded by frame 249. By frame 255 it must be transparent again with the level
		// loaded, and the second row expects no level to be loaded at all.
		Assert.Equal(0, image.color.a);
		Frames(50);
		Assert.Equal(240 / 255f, image.color.a);
		Frames(199);
		Assert.Null(Application.loadedLevelName);
		Frames(6);
		Assert.Equal(0, image.color.a);
		Assert.Equal(loaded, Application.loadedLevelName);
	}
}

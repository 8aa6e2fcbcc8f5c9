/*
 * Checks barrels, crates, grenades and split and buck shots. Each test builds a small scene, fires
 * contacts through Engine.Contact, then steps or runs the frame loop to see what each object left
 * behind. Shared fields hold the scene pieces that a builder such as BarrelScene or GrenadeScene
 * fills in, so a test must call its builder before reading them. The Host constructor resets the
 * engine, the live projectile list and the saved bad guy count, so no state carries from one test
 * to the next.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Barrels, crates and projectiles.
public class LevelObjectTests : Host
{
	/// <summary>
	/// Filled by BarrelScene or GrenadeScene. near lies 5 units from the origin and far 50, so the
	/// asserts can tell a body inside the blast from one outside it.
	/// </summary>
	Barrel barrel;
	Rigidbody near, far;

	/// <summary>
	/// The Effect prefab is registered before the scene is built so the barrel can clone it. The
	/// camera is tagged MainCamera because Camera.main only returns an active object with that tag.
	/// </summary>
	void BarrelScene()
	{
		GameObject effect = Prefab("Effect");
		Scene(delegate
		{
			barrel = Add<Barrel>("Barrel");
			Add<BoxCollider>(barrel.gameObject);
			barrel.explosion = effect;
			near = Body("Near", 5);
			Add<BoxCollider>(near.gameObject);
			far = Body("Far", 50);
			Add<Camera>("Camera").gameObject.tag = "MainCamera";
		});
	}

	[Fact]
	public void Barrel_ProjectileHit_PushesEachBodyOnceAndSwitchesOff()
	{
		BarrelScene();
		Projectile shot = Shot("Shot");
		// A contact from a Projectile sets the barrel off at once. near ends with speed 5, far at
		// 50 units stays still, and the barrel object is switched off.
		Engine.Contact(shot.gameObject, barrel.gameObject, Vector3.zero);
		Assert.Equal(5, near.velocity.magnitude, 3);
		Assert.Equal(0, far.velocity.magnitude);
		Assert.False(barrel.gameObject.active);
		// The shot is gone after one frame. The Effect clone lives on until the five-second run
		// removes it.
		Engine.Step();
		Assert.True(shot == null);
		Assert.NotNull(GameObject.Find("Effect(Clone)"));
		Engine.Run(5);
		Assert.Null(GameObject.Find("Effect(Clone)"));
	}

	[Fact]
	public void Barrel_SecondExplodeDuringTheDelay_DoesNothing()
	{
		BarrelScene();
		// Explode with a 0.5 second delay pushes nothing by 0.2 s. A second call inside that
		// window is ignored, so near's speed is 5 rather than 10 and the second shot is not
		// destroyed.
		barrel.Explode(Shot("Shot"), 0.5f);
		Engine.Run(0.2f);
		Assert.Equal(0, near.velocity.magnitude);
		Projectile second = Shot("Second");
		barrel.Explode(second, 0.5f);
		Engine.Run(1);
		Assert.Equal(5, near.velocity.magnitude, 3);
		Assert.False(second == null);
	}

	[Fact]
	public void Barrel_ContactFromNoProjectile_ChangesNothing()
	{
		BarrelScene();
		// A rigidbody carrying no Projectile touches the barrel. The barrel must stay active and
		// push nothing.
		Engine.Contact(Body("Rock").gameObject, barrel.gameObject, Vector3.zero);
		Assert.True(barrel.gameObject.active);
		Assert.Equal(0, near.velocity.magnitude);
	}

	[Fact]
	public void Crate_OnlyAShotNamedCrate_ScoresAndIsDestroyed()
	{
		Crate crate = null;
		Scene(delegate
		{
			crate = Add<Crate>("Crate");
			Add<ScoreManager>("ScoreManager");
		});
		// Only a shot named crate counts. The red ball leaves LEVEL_SCORE at 0 and stays alive,
		// while the crate shot adds 250 and is destroyed.
		Projectile other = Shot("projectile_redball"), shot = Shot("crate");
		Engine.Contact(other.gameObject, crate.gameObject, Vector3.zero);
		Engine.Step();
		Assert.Equal(0, PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
		Assert.False(other == null);
		Engine.Contact(shot.gameObject, crate.gameObject, Vector3.zero);
		Engine.Step();
		Assert.Equal(250, PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
		Assert.True(shot == null);
	}

	[Fact]
	public void BreakableCrate_RedBall_ScoresHidesBurstsAndIsRemoved()
	{
		CrateBreakable crate = null;
		Rigidbody piece = null;
		GameObject dust = Prefab("Dust");
		Scene(delegate
		{
			crate = Add<CrateBreakable>("Crate");
			// Scale 10 and a child piece at (3, 3) let the test check that the piece ends at local
			// x 0 with a negative x velocity.
			crate.transform.localScale = new Vector3(10, 10, 10);
			crate.breakParticlePrefab = dust;
			Add<BoxCollider>(crate.gameObject);
			Add<MeshRenderer>(crate.gameObject);
			piece = Add<Rigidbody>(Make("Piece", crate.gameObject, 3, 3));
			Add<ScoreManager>("ScoreManager");
		});
		Engine.Contact(Shot("projectile_redball").gameObject, crate.gameObject, Vector3.zero);
		Assert.Equal(250, PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
		Assert.False(crate.collider.enabled);
		Assert.False(crate.renderer.enabled);
		Assert.Equal(0, piece.transform.localPosition.x);
		Assert.True(piece.velocity.x < 0);
		// A second red ball after the break adds no score, so the crate breaks only once. The Dust
		// clone is gone by 0.6 s, and the crate itself by 2.1 s.
		Engine.Contact(Shot("projectile_redball").gameObject, crate.gameObject, Vector3.zero);
		Assert.Equal(250, PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
		Engine.Run(0.6f);
		Assert.Null(GameObject.Find("Dust(Clone)"));
		Assert.False(crate == null);
		Engine.Run(1.5f);
		Assert.True(crate == null);
	}

	[Fact]
	public void Buckshot_SplitsTwiceThenStops()
	{
		// The prefab is its own projectilePrefab, so every split clones another ProjectileBuck.
		// After one step the first clone moves at 15000 along z and three exist. After a further
		// second the first is gone and four remain.
		GameObject prefab = Prefab("Buck");
		ProjectileBuck buck = Add<ProjectileBuck>(prefab);
		Add<Rigidbody>(prefab);
		buck.projectilePrefab = buck;
		buck.tail = Prefab("Tail");
		buck.bouncePrefab = Prefab("Impact");
		ProjectileBuck first = (ProjectileBuck)Object.Instantiate(buck, Vector3.zero, Quaternion.identity);
		Engine.Step();
		Assert.Equal(15000, first.rigidbody.velocity.z);
		Assert.Equal(3, Object.FindObjectsOfType(typeof(ProjectileBuck)).Length);
		Engine.Run(1);
		Assert.True(first == null);
		Assert.Equal(4, Object.FindObjectsOfType(typeof(ProjectileBuck)).Length);
	}

	ProjectileGrenade grenade;
	GameObject tail;
	Camera view;

	/// <summary>
	/// soundfx is saved as 1 before the SoundManager wakes, so the grenade's AudioSource can play.
	/// The closing Step runs one frame, so the grenade has launched before any test reads it.
	/// </summary>
	void GrenadeScene()
	{
		PlayerPrefs.SetInt("soundfx", 1);
		Scene(delegate
		{
			Add<SoundManager>("SoundManager");
			grenade = Add<ProjectileGrenade>("Grenade");
			Add<BoxCollider>(grenade.gameObject);
			Add<Rigidbody>(grenade.gameObject);
			Add<MeshRenderer>(grenade.gameObject);
			Add<AudioSource>(grenade.gameObject);
			grenade.tail = tail = Prefab("Tail");
			grenade.bouncePrefab = Prefab("Impact");
			view = Add<Camera>("Camera");
			view.gameObject.tag = "MainCamera";
			Add<CameraShake>(view.gameObject);
			near = Body("Near", 5);
		});
		Engine.Step();
	}

	[Fact]
	public void Grenade_LaunchesThenExplodesOnCollision()
	{
		GrenadeScene();
		Assert.Equal(15000, grenade.rigidbody.velocity.z);
		Assert.Equal(1, grenade.transform.childCount);
		// The grenade hits a wall 100 units away and plays its sound. It hides its renderer and
		// collider, pushes near along +x and shakes the camera to x 5. Its single child, the tail,
		// is switched off.
		Engine.Contact(grenade.gameObject, Body("Wall", 100).gameObject, Vector3.zero);
		Assert.True(grenade.GetComponent<AudioSource>().isPlaying);
		Assert.False(grenade.renderer.enabled);
		Assert.False(grenade.collider.enabled);
		Assert.True(near.velocity.x > 0);
		Assert.Equal(5, view.transform.position.x);
		Assert.False(grenade.transform.Cast<Transform>().Single().gameObject.active);
		// A second grenade shares the same tail. By 0.2 s the tail is active again and the camera
		// shake has settled back to x 0.
		ProjectileGrenade next = Add<ProjectileGrenade>("Next");
		Add<Rigidbody>(next.gameObject);
		next.tail = tail;
		Engine.Run(0.2f);
		Assert.Equal(0, view.transform.position.x);
		Assert.True(next.tail.active);
		Assert.NotNull(GameObject.Find("Impact(Clone)"));
		Engine.Run(5);
		Assert.True(grenade == null);
	}

	[Fact]
	public void Grenade_TriggerUnderARoof_IsDestroyed()
	{
		GrenadeScene();
		BoxCollider roof = Add<BoxCollider>("Roof", 0, 0.8f);
		roof.isTrigger = true;
		// A trigger at y 0.8 on the default layer leaves the grenade alive. The same trigger moved
		// to layer 11 destroys it and leaves an Impact clone.
		Engine.Contact(grenade.gameObject, roof.gameObject, Vector3.zero);
		Engine.Step();
		Assert.False(grenade == null);
		roof.gameObject.layer = 11;
		Engine.Contact(grenade.gameObject, roof.gameObject, Vector3.zero);
		Engine.Step();
		Assert.True(grenade == null);
		Assert.NotNull(GameObject.Find("Impact(Clone)"));
	}

	[Fact]
	public void SplitShot_FirstCollisionOnly_SpawnsOneChildWithTheParentsPose()
	{
		Projectile child = Add<Projectile>(Prefab("Split"));
		ProjectileSplit shot = null;
		Scene(delegate
		{
			// The shot sits at (3, 4), turned 90 degrees about up, so its forward points along +x.
			// The clone must copy both, giving y 4 and forward.x 1.
			shot = Add<ProjectileSplit>("Shot", 3, 4);
			shot.transform.localRotation = Quaternion.AngleAxis(90, Vector3.up);
			shot.splitProjectile = child;
			shot.bouncePrefab = Prefab("Impact");
		});
		Engine.Step();
		// Two collisions in a row must still produce just one Split(Clone).
		Engine.Contact(shot.gameObject, Body("Wall").gameObject, Vector3.zero);
		Engine.Contact(shot.gameObject, Body("Wall").gameObject, Vector3.zero);
		Projectile[] splits = Object.FindObjectsOfType(typeof(Projectile)).Cast<Projectile>().Where(p => p.name == "Split(Clone)").ToArray();
		Assert.Single(splits);
		Assert.Equal(4, splits[0].transform.position.y);
		Assert.Equal(1, splits[0].transform.forward.x, 3);
	}

	[Fact]
	public void LiveProjectiles_RemoveTakesOneOff()
	{
		Projectile a = Shot("A"), b = Shot("B");
		// RemoveLiveProjectile takes out only the projectile it is given and keeps the rest in
		// order.
		ProjectileManager.liveProjectiles.Add(a);
		ProjectileManager.liveProjectiles.Add(b);
		ProjectileManager.RemoveLiveProjectile(a);
		Assert.Equal(new object[] { b }, ProjectileManager.liveProjectiles.ToArray());
	}
}

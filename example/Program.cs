// The start: plays the engine's part for one level scene, and nothing more. It registers the scene and
// the prefabs that the level data in src/Resources/Levels/level1.txt names, built in code from the
// game's own components (no art), loads the scene so that Level.Awake loads the level from its data,
// reports the contacts that physics would for a shot at the crate and a ball on the platform's switch,
// runs three seconds of frames and prints what the level holds.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Builds each prefab as a lowercase root with one capitalized child and registers it with
/// Engine.Asset, which takes its tree out of the live scene so it never wakes. The scene's build
/// delegate runs while Engine holds back waking, so Level and the managers wake together once it
/// returns. One frame runs Start before the contacts are delivered. The later frames let updates
/// and coroutines run, and the report reads only what Engine and PlayerPrefs keep.
/// </summary>
static class Program
{
	/// <summary>
	/// A null parent makes a root, and the position is local, so a child's offset is measured from
	/// its parent.
	/// </summary>
	static GameObject Make(string name, Transform parent, Vector3 position)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = position;
		return g;
	}

	static T Add<T>(GameObject g) where T : Component, new()
	{
		return g.AddComponent<T>();
	}

	static void Main()
	{
		GameObject crate = Make("crate", null, Vector3.zero);
		GameObject box = Make("Crate", crate.transform, new Vector3(100, 0, 0));
		Add<Crate>(box);
		Add<Rigidbody>(box);
		Add<BoxCollider>(box).size = new Vector3(10, 10, 10);
		// Clones of this tree are named crate(Clone) with the child still Crate, which the contact
		// lookup below relies on.
		Engine.Asset("Levels/crate", crate);

		GameObject barrel = Make("barrel", null, Vector3.zero);
		GameObject drum = Make("Barrel", barrel.transform, new Vector3(-100, 0, 0));
		// Engine.Asset returns what it registers, so the barrel refers to the registered Explosion
		// asset, not to a scene object.
		Add<Barrel>(drum).explosion = Engine.Asset("Explosion", new GameObject("Explosion"));
		Add<BoxCollider>(drum).size = new Vector3(10, 10, 10);
		Engine.Asset("Levels/barrel", barrel);

		GameObject zombie = Make("zombie", null, Vector3.zero);
		GameObject walker = Make("ZombieWalk", zombie.transform, new Vector3(0, 0, 0));
		// WalkTo hangs under the root rather than the walker, but it is inside the prefab tree, so
		// Engine.Instantiate points a clone's walkToPos at that clone's own WalkTo.
		Add<ZombieWalk>(walker).walkToPos = Make("WalkTo", zombie.transform, new Vector3(-50, 0, 0)).transform;
		Add<BoxCollider>(walker).isTrigger = true;
		GameObject body = Make("Zombie", walker.transform, Vector3.zero);
		Add<Zombie>(body).bodyJoints = new HingeJoint[0];
		Add<Rigidbody>(body);
		Add<Bones>(Make("Bones", body.transform, Vector3.zero));
		Engine.Asset("Levels/zombie", zombie);

		GameObject platform = Make("platform", null, Vector3.zero);
		GameObject deck = Make("Platform", platform.transform, new Vector3(0, 50, 0));
		TriggerMovingPlatform moving = Add<TriggerMovingPlatform>(deck);
		moving.position2 = Make("Position2", platform.transform, new Vector3(0, 150, 0)).transform;
		moving.timeFromTo = 1;
		GameObject button = Make("Switch", platform.transform, new Vector3(0, 30, 0));
		// The switch and the deck refer to each other, and both lie in the prefab tree, so each
		// clone's pair stays linked to itself.
		moving.trigger = Add<TriggerMovingPlatformTrig>(button);
		moving.trigger.trigPlatform = moving;
		moving.trigger.ps = Add<PackedSprite>(button);
		Add<BoxCollider>(button).isTrigger = true;
		Engine.Asset("Levels/platform", platform);

		// Build index 3 becomes Application.loadedLevel.
		Engine.Scene("level_1_1", 3, delegate
		{
			Level level = Add<Level>(new GameObject("Level"));
			level.levelName = "level1";
			level.fadeObject = new GameObject("Fade");
			level.panelManager = Add<UIPanelManager>(new GameObject("PanelManager"));
			Add<GameplayController>(new GameObject("GameplayController"));
			Add<ScoreManager>(new GameObject("ScoreManager"));
			Add<ZombieManager>(new GameObject("ZombieManager"));
			Add<AudioManager>(new GameObject("AudioManager"));
			Add<SoundManager>(new GameObject("SoundManager"));
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			Add<Camera>(camera);
			Add<CameraShake>(camera);
		});
		Engine.Load("level_1_1");
		// This frame calls Start on the woken scripts before any contact arrives.
		Engine.Step();

		GameObject shot = new GameObject("crate");
		Add<Projectile>(shot);
		GameObject ball = new GameObject("ball");
		Add<Rigidbody>(ball);
		Add<BoxCollider>(ball);
		// The shot has no collider and the crate's is solid, so both sides get OnCollisionEnter at
		// 95,0,0.
		Engine.Contact(shot, GameObject.Find("crate(Clone)/Crate"), new Vector3(95, 0, 0));
		// The switch's collider is a trigger, so both sides get OnTriggerEnter instead.
		Engine.Contact(ball, GameObject.Find("platform(Clone)/Switch"), new Vector3(0, 30, 0));
		// 3 s at 0.02 s per frame is ceil(150 - 0.001) = 150 frames, and with the first Step
		// Engine.time ends near 3.02.
		Engine.Run(3);

		Console.WriteLine("Level " + Application.loadedLevelName + " (" + ((Level)Object.FindObjectOfType(typeof(Level))).levelName + ") after " + Engine.time + " s holds:");
		// Children appear only in the count, so a clone's parts are not listed on their own.
		foreach (Transform t in Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Where(t => t.parent == null))
			Console.WriteLine("  " + t.name + " at " + t.position + " with " + t.childCount + " children");
		Console.WriteLine("Platform at " + GameObject.Find("platform(Clone)/Platform").transform.position);
		Console.WriteLine("Score: " + PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
		foreach (string line in Engine.Kept)
			Console.WriteLine("  engine: " + line);
	}
}

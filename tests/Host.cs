// Scene building shared by the tests: the engine stand-in is reset before each test, and a scene or a
// prefab is built in code from the game's own components.
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host
{
	protected Host()
	{
		Engine.Reset();
		ProjectileManager.liveProjectiles.Clear();
		GameStart.badGuyCount = -1;
	}

	protected static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	protected static T Add<T>(GameObject g) where T : Component, new()
	{
		return g.AddComponent<T>();
	}

	protected static T Add<T>(string name, float x = 0, float y = 0) where T : Component, new()
	{
		return Make(name, null, x, y).AddComponent<T>();
	}

	// Builds the scene, loads it and wakes it, as a scene load does.
	protected static void Scene(Action build, string name = "level_1_1", int index = 5)
	{
		Engine.Scene(name, index, build);
		Engine.Load(name);
	}

	protected static GameObject Prefab(string path)
	{
		return Engine.Asset(path, new GameObject(path.Substring(path.LastIndexOf('/') + 1)));
	}

	protected static Rigidbody Body(string name, float x = 0, float y = 0)
	{
		Rigidbody r = Add<Rigidbody>(name, x, y);
		Add<BoxCollider>(r.gameObject);
		return r;
	}

	protected static Projectile Shot(string name)
	{
		Projectile p = Add<Projectile>(name);
		Add<BoxCollider>(p.gameObject);
		return p;
	}

	// A level scene whose objects stand loaded, with its menus, its game controller and the other
	// objects that the level's own code looks up.
	protected static Level LevelScene(string theme = "level_1_1", int index = 5, bool free = false)
	{
		Level level = null;
		Scene(delegate
		{
			level = Add<Level>("Level");
			for (int i = 0; i < 3; i++)
				Make("Loaded", level.gameObject);
			Add<LevelButton>(level.gameObject).levelIndex = 4;
			level.fadeObject = Make("Fade");
			level.fadeObject.active = false;
			level.panelManager = Add<UIPanelManager>("Panels");
			foreach (string panel in new[] { "WinMenu", "LoseMenu", "ThemeUnlockWithAd", "ThemeUnlockWithoutAd" })
				Make(panel, level.panelManager.gameObject).active = false;
			Add<GameplayController>("GameplayController");
			Add<FreeOrPaid>("FreeOrPaid").isFree = free;
			Add<LevelCompletePopup>(Make("WinLosePopup", Make("WinLosePopup", Make("GameplayCanvas", Make("gui")))));
			Add<ScoreManager>("ScoreManager");
			Object.DontDestroyOnLoad(Make("Theme1Music"));
			Object.DontDestroyOnLoad(Make("Theme2Music"));
		}, theme, index);
		Engine.Scene("Chapter2Switch", 1, delegate { });
		return level;
	}
}

/*
 * Checks moving platforms, scenery, buttons, editor drawings, gibs, sound objects and saved data.
 * Each test builds a small scene through Host and drives it with contacts and timed runs. Values
 * are read after Engine.Run for a set number of seconds, so the numbers in the asserts follow the
 * timings each component uses.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

// Platforms, scenery, buttons, editor aids and saved data.
public class SceneObjectTests : Host
{
	/// <summary>
	/// The platform starts at y 50 and travels to y 150 over one second. SetData with an empty
	/// trigger table runs after the scene wakes and leaves the switch playing untriggered.
	/// </summary>
	TriggerMovingPlatform PlatformScene()
	{
		TriggerMovingPlatform platform = null;
		Scene(delegate
		{
			platform = Add<TriggerMovingPlatform>("Platform", 0, 50);
			platform.timeFromTo = 1;
			platform.position2 = Make("Position2", null, 0, 150).transform;
			platform.trigger = Add<TriggerMovingPlatformTrig>("Switch");
			platform.trigger.trigPlatform = platform;
			platform.trigger.ps = Add<PackedSprite>(platform.trigger.gameObject);
			Add<BoxCollider>(platform.trigger.gameObject).isTrigger = true;
		});
		platform.SetData(new Hashtable { { "trigger", new Hashtable() } });
		return platform;
	}

	[Fact]
	public void TriggeredPlatform_MovesToPosition2OverItsTimeThenResets()
	{
		TriggerMovingPlatform platform = PlatformScene();
		Assert.Equal("untriggered", platform.trigger.ps.playing);
		// A body touching the switch makes it play triggered. Halfway through the move the
		// platform is at y 100, and at one second at y 150 with the switch reset. One more second
		// brings it back to y 50.
		Engine.Contact(Body("Ball").gameObject, platform.trigger.gameObject, Vector3.zero);
		Assert.Equal("triggered", platform.trigger.ps.playing);
		Engine.Run(0.5f);
		Assert.Equal(100, platform.transform.position.y, 1);
		Engine.Run(0.5f);
		Assert.Equal(150, platform.transform.position.y, 1);
		Assert.Equal("untriggered", platform.trigger.ps.playing);
		Engine.Run(1);
		Assert.Equal(50, platform.transform.position.y, 1);
	}

	[Fact]
	public void TriggeredPlatform_ContactWhileOn_IsIgnored()
	{
		TriggerMovingPlatform platform = PlatformScene();
		Engine.Contact(Body("Ball").gameObject, platform.trigger.gameObject, Vector3.zero);
		Engine.Run(0.5f);
		// A second contact while the platform is still moving adds no second tween.
		Engine.Contact(Body("Ball").gameObject, platform.trigger.gameObject, Vector3.zero);
		Assert.Equal(1, iTween.Count(platform.gameObject));
	}

	[Fact]
	public void Windmill_TurnsTheRotorOnceEveryFourSecondsForEver()
	{
		GameObject rotor = null;
		Scene(delegate
		{
			rotor = Make("Rotor");
			// Two windmills share one rotor, but only one tween is added. After 1 s the rotor's x
			// axis points along y, a quarter turn, and 4 s later it is there again, so each full
			// turn takes four seconds.
			Add<Windmill>("Windmill").rotor = rotor;
			Add<Windmill>("Windmill2").rotor = rotor;
		});
		Assert.Equal(1, iTween.Count(rotor));
		Engine.Run(1);
		Assert.Equal(1, (rotor.transform.rotation * new Vector3(1, 0, 0)).y, 3);
		Engine.Run(4);
		Assert.Equal(1, (rotor.transform.rotation * new Vector3(1, 0, 0)).y, 3);
	}

	[Fact]
	public void BackgroundFlash_BlinksAndIgnoresCallsUntilDone()
	{
		Material material = new Material();
		LevelBackground background = null;
		Scene(delegate { (background = Add<LevelBackground>("Background")).flashEffects = new[] { material }; });
		// A flash sets _Intensity to 1 and back to 0 within 0.1 s. A call at 0.7 s is ignored, and
		// one at 1.2 s flashes again.
		background.PlayFlashEffect();
		Assert.Equal(1, material.GetFloat("_Intensity"));
		Engine.Run(0.1f);
		Assert.Equal(0, material.GetFloat("_Intensity"));
		Engine.Run(0.6f);
		background.PlayFlashEffect();
		Assert.Equal(0, material.GetFloat("_Intensity"));
		Engine.Run(0.5f);
		background.PlayFlashEffect();
		Assert.Equal(1, material.GetFloat("_Intensity"));
	}

	[Fact]
	public void DeviceBackground_ClonedForTheDeviceGeneration()
	{
		// Both background prefabs are registered. In the free version each loader clones one of
		// them, and the LevelBackground object itself stays.
		Prefab("BackgroundiPhone4");
		Prefab("BackgroundiPhone4Free");
		Scene(delegate
		{
			Add<FreeOrPaid>("FreeOrPaid").isFree = true;
			Add<LevelLoadBackground>("LevelBackground");
			Add<MainMenuLoadBackground>("MenuBackground");
		});
		Assert.NotNull(GameObject.Find("BackgroundiPhone4(Clone)"));
		Assert.NotNull(GameObject.Find("BackgroundiPhone4Free(Clone)"));
		Assert.NotNull(GameObject.Find("LevelBackground"));
	}

	[Fact]
	public void BiggerButtons_GrowThreeTimes()
	{
		BoxCollider button = null, pause = null;
		Scene(delegate
		{
			Add<IncreaseButtonArea>((button = Add<BoxCollider>("Button")).gameObject);
			Add<IncreasePauseButtonArea>((pause = Add<BoxCollider>("Pause")).gameObject);
		});
		// After 0.35 s the button collider is 61 wide with a depth of 1, and the pause collider is
		// 46 high.
		Engine.Run(0.35f);
		Assert.Equal(61, button.size.x);
		Assert.Equal(1, button.size.z);
		Assert.Equal(46, pause.size.y);
	}

	[Fact]
	public void HiddenAtStart_SwitchesItsObjectOff()
	{
		// DeactivateOnAwake switches its object off as the scene wakes, so Find no longer returns
		// it.
		Scene(delegate { Add<DeactivateOnAwake>("Hint"); });
		Assert.Null(GameObject.Find("Hint"));
	}

	[Fact]
	public void LeakCounter_ShowsTheMeshRendererCount()
	{
		Scene(delegate
		{
			// With two MeshRenderers in the scene, the GUI box shows a count of 2.
			Add<DetectLeaks>("Leaks");
			Add<MeshRenderer>("A");
			Add<MeshRenderer>("B");
		});
		Engine.Step();
		Assert.Contains("Box Meshes on end of level: 2", Engine.Kept);
	}

	[Fact]
	public void EditorAids_DrawTheGridAndTheAskedRadius()
	{
		Scene(delegate
		{
			// A grid of size 50 draws 400 wire cubes, one of them centred at (450, 950). Only the
			// barrel with drawExplosionRadius draws its sphere, of radius 10.
			Add<DrawGrid>("Grid").gridSize = 50;
			Add<Barrel>("Barrel").drawExplosionRadius = true;
			Add<Barrel>("Quiet");
		});
		Engine.DrawGizmos();
		Assert.Equal(400, Engine.Kept.Count(k => k.StartsWith("DrawWireCube")));
		Assert.Contains("DrawWireCube (450, 950, 0) (50, 50, 64)", Engine.Kept);
		Assert.Single(Engine.Kept, "DrawWireSphere (0, 0, 0) 10");
	}

	[Fact]
	public void Gibs_PlayerContactMovesMeshesToLayer25ThenGround()
	{
		Test gib = null;
		MeshRenderer mesh = null;
		Scene(delegate
		{
			GameObject root = Make("Gib");
			gib = Add<Test>(Make("Trigger", root));
			Add<BoxCollider>(gib.gameObject).isTrigger = true;
			mesh = Add<MeshRenderer>(Make("Mesh", root));
		});
		// The player is tagged Player and made after the scene is built. On contact the mesh moves
		// to layer 25 at once, then to GroundPhysical by 0.12 s.
		GameObject player = Make("Player");
		player.tag = "Player";
		Add<BoxCollider>(player);
		Engine.Contact(player, gib.gameObject, Vector3.zero);
		Assert.Equal(25, mesh.gameObject.layer);
		Engine.Run(0.12f);
		Assert.Equal((int)mat.UnityLayer.GroundPhysical, mesh.gameObject.layer);
	}

	[Fact]
	public void Reticle_SetPosPlacesIt()
	{
		Reticle reticle = null;
		Scene(delegate { reticle = Add<Reticle>("Reticle"); });
		// SetPos moves the reticle to the given point.
		reticle.SetPos(new Vector3(1, 2, 3));
		Assert.Equal(2, reticle.transform.position.y);
	}

	[Fact]
	public void SoundObject_RemovedAfterOneSecondOnlyWhenAsked()
	{
		Scene(delegate
		{
			// Only the sound object with destroyOnFinish is removed, some time between 0.9 s and
			// 1.1 s.
			Add<SoundPrefab>("Once").destroyOnFinish = true;
			Add<SoundPrefab>("Stays");
		});
		Engine.Run(0.9f);
		Assert.NotNull(GameObject.Find("Once"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Once"));
		Assert.NotNull(GameObject.Find("Stays"));
	}

	[Fact]
	public void SavedData_StoresPrefs()
	{
		// SavePlayerData writes through to PlayerPrefs.
		SavePlayerData.SetInt("a", 3);
		SavePlayerData.SetString("b", "x");
		Assert.Equal(3, PlayerPrefs.GetInt("a"));
		Assert.Equal("x", PlayerPrefs.GetString("b"));
	}
}

/*
 * Xunit tests build small Unity scenes with the Host helpers Scene, Add and Make, then drive a
 * simulated engine through Engine.Contact, Step and Run. They check zombie deaths and scoring,
 * timing of zombie sounds, sound settings stored in PlayerPrefs, a single SoundManager across
 * scenes, and clip changes when projectiles bounce. ZombieScene fills the shared walker, zombie,
 * head and joints fields that the zombie tests assert against, so it must run before those
 * asserts.
 */
using UnityEngine;
using Xunit;

// Zombies and sound.
public class ZombieSoundTests : Host
{
	ZombieWalk walker;
	Zombie zombie;
	ZombieHead head;
	/// <summary>
	/// Three hinged limbs; the grenade test expects at least one of them to end up with no parent.
	/// </summary>
	HingeJoint[] joints = new HingeJoint[3];

	void ZombieScene()
	{
		Scene(delegate
		{
			Add<ZombieManager>("ZombieManager");
			Add<AudioManager>("AudioManager");
			Add<ScoreManager>("ScoreManager");
			walker = Add<ZombieWalk>("Walker");
			// A trigger collider on the walker; the first test's player contacts land on this
			// object.
			Add<BoxCollider>(walker.gameObject).isTrigger = true;
			walker.walkToPos = Make("WalkTo", null, -50).transform;
			zombie = Add<Zombie>(Make("Zombie", walker.gameObject));
			Add<Rigidbody>(zombie.gameObject);
			Add<Bones>(Make("Bones", zombie.gameObject));
			for (int i = 0; i < joints.Length; i++)
			{
				joints[i] = Add<HingeJoint>(Make("Limb", zombie.gameObject));
				Add<BoxCollider>(Add<Rigidbody>(joints[i].gameObject).gameObject);
			}
			zombie.bodyJoints = joints;
			head = Add<ZombieHead>(Make("Head", zombie.gameObject, 0, 10));
			// Links the head to the same walker, so head contacts and body contacts feed one
			// zombie.
			head.zombieWalk = walker;
			Add<BoxCollider>(head.gameObject);
		});
		// Sent only after Scene returns, when every component above exists.
		walker.SendMessage("Startup");
	}

	static GameObject Player()
	{
		// Tagged "Player" so the contacts below count as player hits.
		GameObject player = Make("Ball");
		player.tag = "Player";
		Add<BoxCollider>(player);
		return player;
	}

	[Fact]
	public void ZombieKill_PlayerContact_KillsALiveZombieOnce()
	{
		ZombieScene();
		Engine.Contact(Player(), walker.gameObject, Vector3.zero);
		Engine.Step();
		Assert.False(zombie.rigidbody.isKinematic);
		Assert.True(zombie.GetComponentInChildren<Bones>().eaten);
		// A killed zombie is expected to get 350 upward velocity.
		Assert.Equal(350, zombie.rigidbody.velocity.y);
		Assert.Equal(Prefs.SCORE_ZOMBIE_OBJECTHIT, PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
		// A second hit on an already dead zombie must leave the score unchanged.
		Engine.Contact(Player(), walker.gameObject, Vector3.zero);
		Engine.Step();
		Assert.Equal(Prefs.SCORE_ZOMBIE_OBJECTHIT, PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
	}

	[Fact]
	public void ZombieKill_SecondContactOnTheHead_IsIgnored()
	{
		ZombieScene();
		Engine.Contact(Player(), head.gameObject, Vector3.zero);
		Engine.Step();
		// Startup is sent again between the two hits, yet the score still counts only one kill.
		walker.SendMessage("Startup");
		Engine.Contact(Player(), head.gameObject, Vector3.zero);
		Engine.Step();
		Assert.Equal(Prefs.SCORE_ZOMBIE_OBJECTHIT, PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
	}

	[Fact]
	public void ZombieKill_HeadShotByGrenade_ScoresTheHeadShotAndDehingesTheBody()
	{
		ZombieScene();
		// Called directly, with no hitting object; the test expects the head-shot score and a
		// detached limb.
		walker.KillZombie(null, 100, Vector3.zero, Vector3.zero, true, true, true);
		Engine.Step();
		Assert.Equal(Prefs.SCORE_ZOMBIE_HEADSHOT, PlayerPrefs.GetInt(Prefs.LEVEL_SCORE));
		Assert.Contains(joints, j => j.transform.parent == null);
	}

	[Fact]
	public void ZombieSounds_StoppedAfterTwoSecondsAndWithTheLastZombie()
	{
		// In these tests 1 turns a setting on and 2 turns it off, as SetSoundFX(false) below saves
		// 2.
		PlayerPrefs.SetInt("soundfx", 1);
		AudioSource zombie50 = null, zombie25 = null;
		Scene(delegate
		{
			Add<SoundManager>("SoundManager");
			Add<ZombieManager>("ZombieManager");
			Add<AudioManager>("AudioManager");
			zombie50 = Add<AudioSource>("Zombie50");
			zombie25 = Add<AudioSource>("Zombie25");
		});
		// The engine runs before the sources play, so the timing below starts from AddZombie.
		Engine.Run(2.1f);
		zombie50.Play();
		zombie25.Play();
		GameObject z = Make("Zombie");
		ZombieManager.AddZombie(z);
		Engine.Run(1.9f);
		// Zombie50 is still playing 1.9 s after the zombie is added and stopped by 2.1 s.
		Assert.True(zombie50.isPlaying);
		Engine.Run(0.2f);
		Assert.False(zombie50.isPlaying);
		Assert.True(zombie25.isPlaying);
		// Zombie25 keeps playing until the last zombie is removed.
		ZombieManager.RemoveZombie(z);
		Assert.False(zombie25.isPlaying);
	}

	AudioSource SoundScene()
	{
		AudioSource fx = null;
		Scene(delegate
		{
			Add<SoundManager>("SoundManager");
			fx = Add<AudioSource>("Fx");
		});
		return fx;
	}

	[Fact]
	public void SoundSettings_SavedChoicesApplyAtStart()
	{
		PlayerPrefs.SetInt("soundfx", 1);
		PlayerPrefs.SetInt("music", 2);
		AudioSource fx = SoundScene();
		SoundManager.PlayMusic(fx.gameObject);
		Assert.False(fx.isPlaying);
		SoundManager.PlaySoundFX(fx.gameObject);
		Assert.True(fx.isPlaying);
	}

	[Fact]
	public void SoundSettings_SetSavesAndApplies()
	{
		AudioSource fx = SoundScene();
		SoundManager.SetMusic(true);
		SoundManager.SetSoundFX(false);
		Assert.Equal(2, PlayerPrefs.GetInt("soundfx"));
		SoundManager.PlaySoundFX(fx.gameObject);
		Assert.False(fx.isPlaying);
		SoundManager.PlayMusic(fx.gameObject);
		Assert.True(fx.isPlaying);
	}

	[Fact]
	public void SoundSettings_OneSoundManagerLivesAcrossScenes()
	{
		SoundScene();
		SoundManager first = SoundManager.instance;
		// A second SoundManager in a new scene must not replace the first; after one step its
		// object is gone.
		Scene(delegate { Add<SoundManager>("SoundManager2"); }, "level_1_2");
		Engine.Step();
		Assert.Same(first, SoundManager.instance);
		Assert.NotNull(GameObject.Find("SoundManager"));
		Assert.Null(GameObject.Find("SoundManager2"));
	}

	static AudioSource BounceScene(string name, AudioClip clip)
	{
		AudioSource shot = null;
		Scene(delegate
		{
			shot = Add<AudioSource>(name);
			shot.clip = clip;
			Add<SoundOnProjectile>(shot.gameObject);
		});
		return shot;
	}

	[Fact]
	public void BounceSound_StepsToTheNextClipAndPlays()
	{
		// The clips are registered under asset paths; a red ball steps from 01 to 03, then to 02.
		AudioClip next = Engine.Asset("fx mp3 british trimmed/8bitChurch03Trimmed", new AudioClip { name = "8bitChurch03Trimmed" });
		AudioClip last = Engine.Asset("fx mp3 british trimmed/8bitChurch02Trimmed", new AudioClip { name = "8bitChurch02Trimmed" });
		AudioSource shot = BounceScene("projectile_redball", new AudioClip { name = "8bitChurchPiano01Trimmed" });
		Engine.Contact(shot.gameObject, Body("Wall").gameObject, Vector3.zero);
		Assert.Same(next, shot.clip);
		Engine.Contact(shot.gameObject, Body("Wall2").gameObject, Vector3.zero);
		Assert.Same(last, shot.clip);
		Assert.True(shot.isPlaying);
	}

	[Fact]
	public void BounceSound_SniperShotKeepsItsClip()
	{
		// A sniper projectile keeps its clip on a bounce and does not play it.
		AudioClip clip = new AudioClip { name = "8bitChurch03Trimmed" };
		AudioSource shot = BounceScene("projectile_sniper", clip);
		Engine.Contact(shot.gameObject, Body("Wall").gameObject, Vector3.zero);
		Assert.Same(clip, shot.clip);
		Assert.False(shot.isPlaying);
	}
}

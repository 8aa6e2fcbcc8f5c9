using UnityEngine;
using System.Collections;

public partial class ZombieWalk
{
	// Sent when the level is loaded: the zombie joins the live ones
	public override void Startup()
	{
		zombie = GetComponentInChildren<Zombie>();
		zombieAlive = true;
		ZombieManager.AddZombie(gameObject);
	}

	IEnumerator KillZombieEnum(float forceMag, bool headShot, bool explosionGrenade, bool projectileKill)
	{
		zombieAlive = false;
		zombie.EnableRagdoll(true);
		
		// The ragdoll's bodies take the force once physics has them
		yield return null;
		foreach (Rigidbody r in zombie.GetComponentsInChildren<Rigidbody>())
			r.AddForce(Vector3.up * forceMag);
		
		if (explosionGrenade)
			zombie.DehingeBody(30);
		
		if (headShot)
			ScoreManager.AddToScore(Prefs.SCORE_ZOMBIE_HEADSHOT, zombie.transform.position, true);
		else
		if (projectileKill)
			ScoreManager.AddToScore(Prefs.SCORE_ZOMBIE, zombie.transform.position, true);
		else
			ScoreManager.AddToScore(Prefs.SCORE_ZOMBIE_OBJECTHIT, zombie.transform.position, true);
		
		ZombieManager.RemoveZombie(gameObject);
	}
}

/*
 * Forms part of a zombie controller saved with the level. A Player entering its trigger calls
 * KillZombie, which starts the kill coroutine only while zombieAlive is true. ChangeDir flips
 * goLeft only once a zombie exists. OnDestroy clears the prefab and transform references.
 */
using UnityEngine;
using System;
using System.Collections;

public partial class ZombieWalk : LevelSaveable
{
	public Transform walkToPos;
    private float moveTime;
    public float moveSpeed;
    private UnityEngine.Object zombiePrefab;
    private Zombie zombie;
    public Transform zombieSpawnPos;
    private bool zombieAlive;
    public PackedSprite ps;
    private bool goLeft;

    void OnDestroy()
    {
        zombiePrefab = null;
        walkToPos = null;
        zombieSpawnPos = null;
    }

    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "Player")
        {
            // The force direction points from the player toward walkToPos, and the point on this
            // trigger's bounds closest to the player is used as explosionPos.
            KillZombie(c, 350, (walkToPos.position - c.transform.position), collider.ClosestPointOnBounds(c.transform.position), false, false);
        }
    }

    public void KillZombie(Collider c, float forceMag, Vector3 forceDir, Vector3 explosionPos, bool headShot, bool projectileKill, bool explosionGrenade = false)
    {
        if (zombieAlive)
        {
            // The flags go on in the order headShot, explosionGrenade, projectileKill, which
            // differs from this method's parameter order.
            StartCoroutine(KillZombieEnum(forceMag, headShot, explosionGrenade, projectileKill));
        }
    }

    public void ChangeDir()
    {
		if (zombie != null)
		{
			goLeft = !goLeft;
		}
    }

    public override void SetData(Hashtable h)
    {
    }
}

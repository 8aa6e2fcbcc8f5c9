/*
 * A projectile that fans out. On Start it fires forward at ProjectileManager.projectileSpeed,
 * attaches a trail and a 5-second impact effect, spawns two copies of projectilePrefab, and
 * destroys itself 0.2 s later. Copies that are ProjectileBuck get a collideCount one higher than
 * their parent, and any with collideCount 2 or more return at the top of Start. A chain started at
 * 0 therefore runs 1 → 2 → 4 objects, and only the first two generations spawn further copies.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProjectileBuck : Projectile
{
    public Projectile projectilePrefab;

    private Projectile p1, p2;

    // Use this for initialization
    void Start()
    {
        // Don't enable if the collideCount is too high
		if (collideCount >= 2)
			return;
			
        thisTransform = thisTransform != null ? thisTransform : this.transform;
        thisRigidbody = this.rigidbody != null ? this.rigidbody : this.GetComponent<Rigidbody>();
        thisRigidbody.velocity =  ProjectileManager.projectileSpeed * thisTransform.forward;

		GameObject g = (GameObject)Instantiate(tail, transform.position, transform.rotation);
		g.transform.localRotation = transform.localRotation;
		g.transform.parent = transform;

        // Create impact when the shell breaks
        GameObject go = (GameObject)Instantiate(bouncePrefab, transform.position, transform.rotation);
        Destroy(go, 5);
	
		// Both copies start at this projectile's exact position and rotation. Their collideCount
		// is set right after Instantiate, before their own Start runs, so the depth check sees the
		// new value.
		p1 = (Projectile)Instantiate(projectilePrefab, thisTransform.position, thisTransform.rotation);
		p2 = (Projectile)Instantiate(projectilePrefab, thisTransform.position, thisTransform.rotation);
		ProjectileBuck buck1 = p1 as ProjectileBuck;
		ProjectileBuck buck2 = p2 as ProjectileBuck;
		if (buck1 != null)
			buck1.collideCount = collideCount + 1;
		if (buck2 != null)
			buck2.collideCount = collideCount + 1;
		

		StartCoroutine(WaitForDestruction());
    }
	
	IEnumerator WaitForDestruction()
	{
		yield return new WaitForSeconds(.2f);
		Destroy(gameObject);
	}	
}

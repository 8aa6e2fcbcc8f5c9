/*
 * On its first collision only, guarded by hit, it leaves a bounce effect for 5 s and spawns
 * splitProjectile with this projectile's position, rotation and forward direction.
 */
using UnityEngine;

public class ProjectileSplit : Projectile
{
    public Projectile splitProjectile;

    bool hit;

    void OnCollisionEnter( Collision collision )
    {
        if (hit)
            return;

        hit = true;

        GameObject go = (GameObject)Instantiate(bouncePrefab, thisTransform.position, thisTransform.rotation);

        Destroy(go, 5);
		
		go = ((Projectile)Instantiate(splitProjectile, transform.position, transform.rotation)).gameObject;

		go.transform.rotation = transform.rotation;
		go.transform.position = transform.position;
		go.transform.forward = transform.forward;
    }
}

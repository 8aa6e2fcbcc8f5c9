using UnityEngine;

public class Projectile : MonoBehaviour
{
	// Projectiles are the music bullets fired by the Cannon and launched straight into the bad guys
	// If collides with a shooter bad guy's "badguycheck" collider, the player is killed.  It bounces
	// off normal static level geometry, only after several random bounces, it gets killed "DestroyMe()"
	// If the shot leaves the level, it is deleted.
	// If the shot hits a bad guy that moving, which is made of several bad guys, The "Spawn" (BadGuySpawner)
	// object gets notified that one of it's children have been killed
	protected int collideCount;
	
	// can bounce this many times
	protected int maxCollideCount;
    public GameObject bouncePrefab;

    // Reference
    protected Transform thisTransform;
    protected Rigidbody thisRigidbody;
    public float projectileSpeed = 150;
    public GameObject tail;

    protected float nextCollisionTime;
    protected float collisionRate;

    // Use this for initialization
    void Start()
    {
        // Make sure this gameObject has a Transform
        thisTransform = thisTransform != null ? thisTransform : this.transform;

        thisRigidbody = this.rigidbody != null ? this.rigidbody : this.GetComponent<Rigidbody>();
    }

	// Play when creation to avoid an ugly crossfade when the 2nd shot plays while the first dies
    public void PlayFireSound()
    {
	}
	
    // On collision gets destroyed and updates the it's BadGuySpawner parent
    void OnCollisionEnter( Collision collision )
    {
    }
 

    public void DestroyMe()
    {
    }

    void LateUpdate()
    {
    }

}

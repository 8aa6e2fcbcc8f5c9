using UnityEngine;

public class ProjectileGrenade : Projectile
{
	public GameObject explosion;
	private float radius;
	private float power;

    // Use this for initialization
    void Start()
    {
        thisTransform = thisTransform != null ? thisTransform : this.transform;
        thisRigidbody = this.rigidbody != null ? this.rigidbody : this.GetComponent<Rigidbody>();
        thisRigidbody.velocity =  ProjectileManager.projectileSpeed * thisTransform.forward;
		
		GameObject g = (GameObject)Instantiate(tail, transform.position, transform.rotation);
		g.transform.localRotation = transform.localRotation;
		g.transform.parent = transform;
		tail = g;
    }
	
	void OnTriggerEnter( Collider collision)	
	{
		// Check if projectile would intersect with any roof in current position
		Vector3 selfPos = transform.position;
        Ray ray = new Ray(selfPos, Vector3.up);
		
		// Only layer 11 is tested, with a ray 1 unit straight up.
		int layerMask = 1 << 11;
		
		// See if the grenade would intesect a roof in current position, if so, then destroy it
        if (Physics.Raycast(ray, 1, layerMask))
        {
			GameObject g = (GameObject)Instantiate(bouncePrefab, transform.position, transform.rotation);
		    Destroy(g, 5);
			
			GameObject.Destroy(gameObject);
        }			
	}

    void LateUpdate()
    {
    }
	
	void OnCollisionEnter( Collision collision )
    {
		// Any contact at all sets the grenade off.
		Explode();
    }
	
	void Explode()
	{
		SoundManager.PlaySoundFX(gameObject);
		// Instantiate in world box
    	GameObject g = (GameObject)Instantiate(bouncePrefab, transform.position, transform.rotation);
	    Destroy(g, 5);
		
		// The grenade is hidden and its collider turned off, but the object lives on for 5 more
		// seconds, so its sound can play out.
		gameObject.collider.enabled = false;
		renderer.enabled = false;
		tail.SetActiveRecursively(false);
		Camera.main.SendMessage("Shake");
		
		// Don't destroy gameObject before Instantiate above, the position 0,0,0
		Collider[] overlaps = Physics.OverlapSphere(transform.position, 10);
		

		int i = 0;
        while (i < overlaps.Length) {
            // ... and find their rigidbody
            Rigidbody targetRigidbody = overlaps[i].rigidbody;
            if (targetRigidbody != null) {
				targetRigidbody.AddExplosionForce(200, transform.position, 10);
			}
			i++;
		}
		
		Destroy(gameObject, 5);		
	}
}

// This is the code that makes a barrel blow up.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Barrel : MonoBehaviour {
	
	// Radius of the explosion
	public float radius = 10;
	
	// The power of the explosion
	public float power = 10;
	
	public GameObject explosion;

	
	private bool exploded;
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Only objects carrying a Projectile set the barrel off; anything else that bumps it is
	/// ignored.
	/// </summary>
	void OnCollisionEnter( Collision collision )
	{
		Projectile p = collision.gameObject.GetComponent<Projectile>();
		if (p == null)
			return;
		
		Explode(p);
	}
	
	// Explode the barrell after delay
	public void Explode( Projectile projectile, float delayTime )
	{
		StartCoroutine(NumeratorExplode(delayTime, projectile));
	}
	
	/// <summary>
	/// The flag is set before the wait, so a second delayed call during the delay ends here instead
	/// of queuing another blast.
	/// </summary>
	IEnumerator NumeratorExplode(float delayTime, Projectile projectile)
	{
		if (exploded)
			yield break;
		
		exploded = true;
	
		yield return new WaitForSeconds(delayTime);
	
		Explode(projectile);
	}

	// Explode immediately
	void Explode( Projectile projectile  )
	{
		// Destroy the shot
		Destroy( projectile.gameObject );
		
		// Get the gameobject position
		Vector3 explosionPos = transform.position;
		// Cast a sphere wrapping at the gameobject's position, with desired radius
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
		// Store collided gameobjects
		List<GameObject> collidedObjects = new List<GameObject>();
		// Go through all colliders..
		int i = 0;
		// One body can own several colliders inside the sphere, so each Rigidbody is pushed only
		// once.
		while (i < colliders.Length) {
			// ... and find their rigidbody
			Rigidbody targetRigidbody = colliders[i].rigidbody;
			// If they have a rigidbody
			if (targetRigidbody != null) {
				// Check if this rigidbody is not already in our collided objects list
				bool isOnList = false;
				for (int j = 0; j< collidedObjects.Count; j++) {
					if (targetRigidbody.gameObject.GetInstanceID() == collidedObjects[j].GetInstanceID())
						isOnList = true;
				}
				// And add force
				if (!isOnList) {
					// The upwards modifier of 3 makes the push lift bodies as well as throw them
					// out from the barrel.
					targetRigidbody.AddExplosionForce(power, explosionPos, radius, 3.0f);
					
					// Take note that we have already affected this Rigidbody by adding it to our list
					collidedObjects.Add(targetRigidbody.gameObject);
				}
			}
			i++;
		}
		
		// The barrel is switched off rather than destroyed, so it cannot be hit again.
		gameObject.SetActiveRecursively(false);
		
		
		// The effect is rotated to match the camera and is removed after 5 seconds.
		GameObject g = (GameObject)Instantiate(explosion,transform.position,Camera.main.transform.rotation);
		Destroy(g, 5);
		
		Vector3 posChange = new Vector3(0, -60, 0);
		g.transform.position = g.transform.position + posChange;


	}	
	
	
	/// <summary>
	/// The radius sphere shows in the editor only when drawExplosionRadius is ticked.
	/// </summary>
	void OnDrawGizmos()
	{
		if (drawExplosionRadius)
		{
			Gizmos.DrawWireSphere(transform.position, radius);
		}
	}
	public bool drawExplosionRadius ;
}

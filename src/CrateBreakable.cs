using System.Linq;
using UnityEngine;

public class CrateBreakable : MonoBehaviour
{
	public GameObject breakParticlePrefab;

	// This is the breakable crate script
	
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Break the crate and give some extra points when it's hit by a red ball
    private void OnCollisionEnter( Collision collision )
    {
		// Projectile derived from script component
		Projectile p = collision.gameObject.GetComponent<Projectile>();
		if (p == null)
            return;

		// Only break if it is a redball
		if (p.gameObject.name == "projectile_redball")
		{
		    ScoreManager.AddToScore(Prefs.SCORE_CRATE, collision.contacts[0].point, false);
			
			// Make gameObject disappear but spawn children onto it's side
			collider.enabled = false;
			gameObject.renderer.enabled = false;
			
			// Get list of child objects
			foreach (Transform child in transform)
			{
				

				// Each piece is pulled back to the crate centre so that every piece starts the
				// burst from the same spot.
				child.localPosition = new Vector3(0,0,0);
				Rigidbody rigid = child.gameObject.GetComponent<Rigidbody>();
				if (rigid == null)
					continue;
				
		        // The blast origin sits half the crate's scale up from its position; for a 10 unit
		        // crate that is 5 units on each axis.
		        Vector3 v3 = new Vector3(transform.position.x + (transform.localScale.x/2), transform.position.y + transform.localScale.y/2, transform.position.z + transform.localScale.z/2);
				// Pieces without a Rigidbody are skipped. The rest get a force of 5000 within a
				// radius of 15.
				rigid.AddExplosionForce(5000, v3, 15);
	
			}

			GameObject go = (GameObject)Instantiate(breakParticlePrefab, transform.position, transform.rotation);
			// The dust lasts 0.5 seconds, and the crate with its pieces is removed after 2
			// seconds.
			Destroy(go, .5f);
			
			Destroy (gameObject, 2);
		}
	
	}
}

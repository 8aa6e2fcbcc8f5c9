using UnityEngine;

public class Crate : MonoBehaviour
{
	
    // Give the crate some extra points when it's hit by a projectile named crate
    private void OnCollisionEnter( Collision collision )
    {
		// Crate projectiles simply hit the crate, then they are destroyed
        // Get the projectile if there is one
		Projectile p = collision.gameObject.GetComponent<Projectile>();
		if (p == null)
            return;

		// Only a projectile named "crate" scores here, 250 points at the first contact point, and
		// that shot is removed.
		if (p.gameObject.name == "crate")
		{
			ScoreManager.AddToScore(Prefs.SCORE_CRATE, collision.contacts[0].point, false);
			                                  
			GameObject.Destroy(p.gameObject);
		}
    }
}

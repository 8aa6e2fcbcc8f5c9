using UnityEngine;

public class GetChildColor : MonoBehaviour
{
	private const float explosionPower = 1000;
	private const float explosionRadius = 1000;
	
	// Blow the level's pieces apart from this object's position when the level is completed
	public void Explode()
	{
		foreach (Rigidbody r in GetComponentsInChildren<Rigidbody>())
		{
			r.AddExplosionForce(explosionPower, transform.position, explosionRadius);
		}
	}
}

// Stand-in for the Unity engine's physics (UnityEngine): bodies keep a velocity that forces change,
// colliders are boxes at their object's position, and queries test those boxes. Nothing moves by
// itself and no contact is detected: the host delivers contacts (Engine.Contact).
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		// The push falls off with the distance and reaches no further than the radius; the upwards
		// modifier lowers the centre that the direction is taken from.
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier = 0)
		{
			float distance = (transform.position - position).magnitude;
			if (!isKinematic && distance <= radius)
				velocity = velocity + (transform.position - position + Vector3.up * upwardsModifier).normalized * (force * (1 - distance / radius));
		}

		public void AddForce(Vector3 force)
		{
			if (!isKinematic)
				velocity = velocity + force;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual Vector3 extents { get { return Vector3.zero; } }

		public Vector3 ClosestPointOnBounds(Vector3 p)
		{
			Vector3 c = transform.position, e = extents;
			return new Vector3(Math.Max(c.x - e.x, Math.Min(c.x + e.x, p.x)), Math.Max(c.y - e.y, Math.Min(c.y + e.y, p.y)), Math.Max(c.z - e.z, Math.Min(c.z + e.z, p.z)));
		}

		// Slab test of a ray against the box.
		internal bool Hit(Ray ray, float distance)
		{
			float near = 0, far = distance;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i] - transform.position[i], d = ray.direction[i], e = extents[i];
				if (Math.Abs(d) < 1e-9f)
				{
					if (Math.Abs(o) > e)
						return false;
					continue;
				}
				float a = (-e - o) / d, b = (e - o) / d;
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return near <= far;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 extents { get { return size / 2; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;

		public Collision(GameObject other, Vector3 point)
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}

	public static class Physics
	{
		static Collider[] Colliders()
		{
			return Engine.objects.Where(g => g.isActive).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToArray();
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Colliders().Where(c => (c.ClosestPointOnBounds(position) - position).magnitude <= radius).ToArray();
		}

		public static bool Raycast(Ray ray, float distance, int layerMask)
		{
			return Colliders().Any(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Hit(ray, distance));
		}
	}

	public class HingeJoint : Component
	{
	}
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProjectileManager : MonoBehaviour {
	/// <summary>
	/// Projectiles read this constant for their launch velocity.
	/// </summary>
	public const float projectileSpeed = 15000;
	public Transform shootPoint;

	public static Projectile[] projectiles = null;
	
	public static int projectileCount;
	private static PackedSprite[] sprites;
	
	// Moves the turret sprites on a draw to match reticule positioning
	public Transform armJoint;
    public Reticle reticule;
	public PackedSprite playerArm;
	
	private int fireTouchMask;
	[HideInInspector()]
	public RaycastHit touchHit = new RaycastHit();
	
	/// <summary>
	/// Level.WaitForNoBullets polls this list and waits until it is empty.
	/// </summary>
	public static ArrayList liveProjectiles = new ArrayList();
	public static bool canShootBullet = true;
	public static int pauseUpdate;
	private static int projectileIndex;
	
	private float widthOffset = .135f;
	private float widthBuffer = .08f;

	void Start ()
	{
	}
	
	void OnDestroy()
	{
	}

	void RemoveProjectile()
	{
	}
	
	// This means a projectile no longer exists
	public static void RemoveLiveProjectile( Projectile p )
	{
		// Removing a projectile that is not in the list changes nothing, yet ShotsDone still runs
		// if the list is empty.
		liveProjectiles.Remove( p );
		if (liveProjectiles.Count == 0)
			ShotsDone();
	}
	
	public static void ShotsDone()
	{
	}
	
	// Update is called once per frame
    void Update()
    {
    }
}

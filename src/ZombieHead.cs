/*
 * Kills the linked walking zombie once, on the first Player contact with this head, through
 * ZombieWalk.KillZombie.
 */
using UnityEngine;

public class ZombieHead : MonoBehaviour {

    public Zombie zombie;
    public ZombieWalk zombieWalk;
    private bool triggered;
    
	// Use this for initialization
	void Awake()
    {
        triggered = false;
	}

    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "Player" && zombieWalk != null)
        {
            if (!triggered)
            {
                triggered = true;
                Vector3 zforce = zombieWalk.transform.position - c.transform.position;
                // The player-to-zombie offset has y zeroed and x scaled by 4500, while z is left
                // as is. For example, an offset of (0.1, 2, 1) gives (450, 0, 1), which is passed
                // as forceDir.
                Vector3 parentZombieForce = new Vector3(zforce.x * 4500, 0, zforce.z);
                zombieWalk.KillZombie(c, 350, parentZombieForce, collider.ClosestPointOnBounds(c.transform.position), false, false);
            }
        }
    }
}

/*
 * Tracks zombies registered through static methods and stops zombie audio through AudioManager.
 * Start and each AddZombie stop "Zombie50" two seconds later. When the last registered zombie is
 * removed, the whole list of zombie sound names is stopped. The state is static, and the most
 * recently awakened instance runs the coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZombieManager : MonoBehaviour
{
    private static ArrayList zombies;
    public GameObject[] zombieSounds;
    static bool playSounds = false;
    /// <summary>
    /// AddZombie and RemoveZombie rely on Awake having run, since instance and zombies start out
    /// null.
    /// </summary>
    private static ZombieManager instance = null;

	void Awake()
    {
        instance = this;
        zombies = new ArrayList();
        playSounds = false;
	}

    void Start()
    {
        StartCoroutine(DisableZombieSounds());
    }

    IEnumerator DisableZombieSounds() // disable zombie sounds after 2 seconds delay
    {
        yield return new WaitForSeconds(2);
        AudioManager.Instance.StopAudio("Zombie50");
        playSounds = false;
    }
	
    public static void StopZombieSounds()
    {
        string[] zombieSounds = { "Zombie50", "Zombie25", "Zombie75", "Zombie100", "CloseToZombies", "Zombie нфг", "Zombie ртг", "Zombie Pal", "Zombie Links", "Zombie MyLeg", "Zombie Gunna", "Zombie Rape", "Zombie Fuck" };

        // The loop counts down from the last index to 0, because i is tested before it is
        // decremented.
        for (int i = zombieSounds.Length; i-- > 0; )
        {
            AudioManager.Instance.StopAudio(zombieSounds[i]);
        }
    }

    public static void AddZombie(GameObject zombie)
    {
        playSounds = false;
        zombies.Add(zombie);
        ZombieManager.instance.StartCoroutine(ZombieManager.instance.DisableZombieSounds());
    }

    public static void RemoveZombie(GameObject zombie)
    {
        zombies.Remove(zombie);
        // Removing an object that is not in the list still stops all sounds when the list is
        // already empty.
        if (zombies.Count == 0)
        {
            StopZombieSounds();
        }
    }
}

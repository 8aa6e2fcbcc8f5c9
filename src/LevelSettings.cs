using System.Collections;
using UnityEngine;

public class LevelSettings : MonoBehaviour
{

    /// <summary>
    /// These are the projectiles set up for the level.
    /// </summary>
    public Projectile[] projectiles;

    public LevelSettings()
    {
    }

    // Player's level parameters - shots, named projectiles
    private void Awake()
    {
    }

    public void SetData(Hashtable h)
    {

    }
}

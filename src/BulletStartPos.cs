using UnityEngine;

public class BulletStartPos : MonoBehaviour
{
    public static BulletStartPos instance;
    public BulletStartPos()
    {
    }

    // Start of the projectile - a little in front of cannon, relative to gun rotation
    private void Awake()
    {
        // The last BulletStartPos to wake becomes the static instance.
        instance = this;
    }
}

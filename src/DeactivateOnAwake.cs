using UnityEngine;

public class DeactivateOnAwake : MonoBehaviour
{
    // This is the script that makes a game object appear inactive when a level is first run
    public DeactivateOnAwake()
    {
    }

    private void Awake()
    {
        // The object is switched off as soon as a level starts and stays off until something turns
        // it back on.
        gameObject.active = false;
    }
}

/*
 * Exposes an isMobile flag, false by default, for the inspector.
 */
using UnityEngine;

public class MobileOrMac : MonoBehaviour
{
    public bool isMobile = false;

    public MobileOrMac()
    {
    }

    private void Awake()
    {
    }
}

/*
 * Exposes four per-platform boolean flags for setting in the inspector.
 */
using UnityEngine;

public class AvailableDeviceType : MonoBehaviour
{
	public bool iPhoneOK;
	public bool iPadOK;
	public bool osxOK;
	public bool androidOK;

	void Awake()
	{
	}
}

/*
 * Exposes an iphoneOnly flag for the inspector; its Awake body is empty.
 */
using UnityEngine;

public class IPhoneOrIPad : MonoBehaviour
{
	public bool iphoneOnly;

	void Awake()
	{
	}
}

/*
 * Carries the isFree flag that other scripts look up with FindObjectOfType to choose free-version
 * behaviour.
 */
using UnityEngine;

public class FreeOrPaid : MonoBehaviour
{
	public bool isFree;

	void Awake()
	{
	}
}

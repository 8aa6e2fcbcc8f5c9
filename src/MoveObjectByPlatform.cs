/*
 * Declares a MoveByOffset entry point taking an offset vector; both methods have empty bodies.
 */
using UnityEngine;

public class MoveObjectByPlatform : MonoBehaviour
{
	void Awake()
	{
	}

	public void MoveByOffset(Vector3 offset)
	{
	}
}

/*
 * Component with Awake, Start and DestroyPoints methods, all with empty bodies.
 */
using UnityEngine;

public class PointsDisplay : MonoBehaviour
{
	void Awake()
	{
	}

	void Start()
	{
	}

	public void DestroyPoints()
	{
	}
}

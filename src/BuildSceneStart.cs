/*
 * Component whose Start hook runs once and has an empty body.
 */
using UnityEngine;

public class BuildSceneStart : MonoBehaviour
{
	void Start()
	{
	}
}

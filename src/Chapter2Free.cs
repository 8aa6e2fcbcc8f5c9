/*
 * Component whose OnEnable hook runs on each activation with an empty body.
 */
using UnityEngine;

public class Chapter2Free : MonoBehaviour
{
	void OnEnable()
	{
	}
}

/*
 * Component with an empty Start hook and no other members.
 */
using UnityEngine;

public class GameCenterButton : MonoBehaviour
{
	void Start()
	{
	}
}

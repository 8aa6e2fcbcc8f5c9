/*
 * Holds a chain-break prefab reference; its three methods have empty bodies.
 */
using UnityEngine;

public class LevelSelectManager : MonoBehaviour
{
	public GameObject chainBreakPrefab;

	public void Awake()
	{
	}

	public void StartLevel(int levelIndex)
	{
	}

	public void SetVisible()
	{
	}
}

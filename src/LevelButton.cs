/*
 * Holds a level button's index, lock and chain prefab references and its LevelSelectManager; the
 * methods shown have empty bodies.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour
{
	public int levelIndex;
	private MainMenuStar s;
	private string unlockPref;
	public GameObject tapjoyLock;
	public GameObject chainBreakPrefab;
	public LevelSelectManager levelSelectManager;

	private static int tapjoyDelayCount = 0;

	void Awake()
	{
	}

	void LoadStars()
	{
	}

	public void SetVisible()
	{
	}

	public void SetStars()
	{
	}

	public void Pressed()
	{
	}
}

using UnityEngine;

public class GameplayController : MonoBehaviour
{
	public static GameplayController instance = null;
	
	// 1 while the game is paused or a win, lose menu shows
	public int Paused;
	
	void Awake()
	{
		instance = this;
	}
}

using UnityEngine;

public class LevelBadGuys : MonoBehaviour
{
	// How many bad guys the level holds
	public int badGuyCount;
}

using UnityEngine;

public class LevelCompletePopup : MonoBehaviour
{
	// The win and lose popup of a level
}

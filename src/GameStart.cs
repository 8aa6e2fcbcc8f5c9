using UnityEngine;

public class GameStart : MonoBehaviour
{
	// The bad guy count saved for a level being redone; -1 when there is none
	public static int badGuyCount = -1;
}

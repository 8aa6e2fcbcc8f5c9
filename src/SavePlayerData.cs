/*
 * Static wrappers that pass int and string values straight to PlayerPrefs without calling Save.
 */
using UnityEngine;

public class SavePlayerData : MonoBehaviour {
	
	private static int _zk = 0;

	public static void SetInt(string id, int val)
	{
		PlayerPrefs.SetInt(id, val);
	}
	
	public static void SetString(string id, string val)
	{
		PlayerPrefs.SetString(id, val);
	}
}

/*
 * Stores prefab name strings for the Android, iPhone and Mac platforms.
 */
using UnityEngine;

public class LoadPlatformPrefab : MonoBehaviour
{
	public string android;
	public string iphone;
	public string mac;

	void Awake()
	{
	}

	void LoadPrefab(string prefabName)
	{
	}
}

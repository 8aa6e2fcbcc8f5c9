using UnityEngine;

public class GRSavableInt
{
	// An int kept in the player's prefs under its key
	private string key;
	
	public GRSavableInt(string key)
	{
		this.key = key;
	}
	
	public int Value
	{
		get { return PlayerPrefs.GetInt(key, 0); }
		set { SavePlayerData.SetInt(key, value); }
	}
}

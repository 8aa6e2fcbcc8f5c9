using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public static AudioManager Instance = null;
	
	void Awake()
	{
		Instance = this;
	}
	
	// Stop the sound object of that name, if the scene holds one
	public void StopAudio(string soundName)
	{
		GameObject sound = GameObject.Find(soundName);
		if (sound != null)
			SoundManager.StopSoundFX(sound);
	}
}

using UnityEngine;


/// <summary>
/// The static SoundManager class gets part if it's configuration from the Preferences, the rest
/// from the Unity editor in property fields
/// </summary>
public class SoundManager : MonoBehaviour {
	
	// For Sound set to on, off
	// the key for the saved setting
	private static string PREF_SOUND_EFFECTS = "soundfx";
	private static string PREF_MUSIC = "music";
	// values for the possible settings, unknown, on and off
	private const int UNKNOWN = 0;
	/// <summary>
	/// Only SOUND_ON lets audio play. UNKNOWN, the value before anything is set, counts as off in
	/// the play and stop calls.
	/// </summary>
	private const int SOUND_ON = 1;
	private const int SOUND_OFF = 2;
	private static int soundfxValue;
	private static int musicValue;
	
	// Setup singleton class
	public static SoundManager instance = null;
	
	// Set up the Awake() funtion to register SoundManager as being available across
	// the whole game
	void Awake() {
		if ( instance == null )
			instance = this;
		else
			Destroy( gameObject );
		
		DontDestroyOnLoad(gameObject);
		
		soundfxValue = PlayerPrefs.GetInt(PREF_SOUND_EFFECTS, UNKNOWN);
		musicValue = PlayerPrefs.GetInt(PREF_MUSIC, UNKNOWN);
	}
	
	public static void PlaySoundFX(GameObject obj) {
		AudioSource audioSource = obj.GetComponent<AudioSource>();
		// Objects with no AudioSource are ignored silently.
		if (audioSource != null && soundfxValue == SOUND_ON)
		{
			audioSource.Play();
		}
	}
	
	public static void StopSoundFX(GameObject obj) {
		AudioSource audioSource = obj.GetComponent<AudioSource>();
		if (audioSource != null && soundfxValue == SOUND_ON)
		{
			audioSource.Stop();
		}
	}
	
	/// <summary>
	/// The choice is written to prefs and saved at once.
	/// </summary>
	public static void SetSoundFX(bool on) {
		if (on)
            PlayerPrefs.SetInt(PREF_SOUND_EFFECTS,SOUND_ON);
		else
			PlayerPrefs.SetInt(PREF_SOUND_EFFECTS,SOUND_OFF);
		
		soundfxValue = on ? SOUND_ON : SOUND_OFF;
		PlayerPrefs.Save();
	}
    
	public static void PlayMusic(GameObject obj) {
		AudioSource audioSource = obj.GetComponent<AudioSource>();
		if (audioSource != null && musicValue == SOUND_ON) {
			audioSource.Play();
		}
	}
	public static void StopMusic(GameObject obj) {
		AudioSource audioSource = obj.GetComponent<AudioSource>();
		if (audioSource != null && musicValue == SOUND_ON) {
			audioSource.Stop();
		}
	}
	
	public static void SetMusic(bool on) {
		if (on)
            PlayerPrefs.SetInt(PREF_MUSIC,SOUND_ON);
		else
			PlayerPrefs.SetInt(PREF_MUSIC,SOUND_OFF);
		
		musicValue = on ? SOUND_ON : SOUND_OFF;
		PlayerPrefs.Save();
	}
}

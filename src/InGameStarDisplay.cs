using UnityEngine;

public class InGameStarDisplay : MonoBehaviour {
	
	public PackedSprite star1;
	public PackedSprite star2;
	public PackedSprite star3;
	
	int levelIndex;
	int starCount;
	
	// Use this for initialization
	void Start () 
	{
		// Show how many stars a user has so far for a particualr level
		levelIndex = Application.loadedLevel;
		// The key is built from the chapter and the scene index; chapter "2" with scene 5 gives
		// "Theme2Stars5". Stars default to 0 when no key is saved.
		string levelPref = "Theme" + MainMenu.chapterNumber + "Stars" + levelIndex;

		starCount = PlayerPrefs.GetInt(levelPref, 0);
		SetStars();
	}
	
	/// <summary>
	/// OnEnable can run before Start, while starCount is still 0, and then shows no stars.
	/// </summary>
	void OnEnable()
	{
		SetStars();
	}
	
	/// <summary>
	/// Higher stars only add to the lower ones, and a missing sprite is simply skipped.
	/// </summary>
	void SetStars()
	{
		// Set the highest star graphic last
		if (starCount >= 1)
		{
			if (star1 != null)
				star1.PlayAnim(7);
		}
	
		if (starCount >= 2)
		{
			if (star2 != null)
				star2.PlayAnim( 19);
		}
	
		if (starCount >= 3)
		{
			if (star3 != null)
				star3.PlayAnim(31);
		}
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Level : MonoBehaviour
{
	// This is the main scrtipt placed on a level.
	// On Awake -
	//   1. It loads the level using the supplied level JSON stored in some .txt file
	//   2. Tapjoy, OpenFeint are setup
	// ReloadLevel - used to reload the current level.  Called by PauseMenu, LoseMenu buttons
	// LoadNextLevel - Called by WinMenu button.  If the last level in a theme page is completed, the next level is the
	//   first level in the next theme, else it's the next level in the sequence
	public string levelName;
	public UIPanelManager panelManager;

	// Name of theme 1 pr 2
    private static string themeName;
    // Designates a chapeter
	private static string chapterNumber;

    // 0 - based index, after the loading background is cleaned up, level 11 is index 10, level 30 is index 29 
	private int levelIndex;
    // Whether the level has been solved or not.  Drops after scoreing is tallied, enabling player to exit
    // without needing to see score tally
	private bool levelCompleted = false;

    // UIs
	public GameObject fadeObject;
	
	// Sounds
	public GameObject introSoundPrefab;
	public GameObject scoreSoundPrefab;
	public GameObject buttonPressSound;
	public GameObject soundWin;
	public GameObject soundLose;
	public GameObject themeUnlockPopup;
	
	// Set to prevent ads from being seen on lower resolution iPhones
	public static bool isSmallScreen = false;
	private bool canPressEscape = false;
	
	
	private bool loadNextStarted;
	public static Level instance = null;
	
	public Level()
	{
	}
	
	// Use this for initialization
	void Awake()
	{
        instance = this;
		
		Screen.showCursor = false;
		GRGameCenter.isFirstStart = false;
		
		themeName = Application.loadedLevelName;
		chapterNumber = PlayerPrefs.GetString(Prefs.CHAPTER_NUMBER, "1");
		
		#if UNITY_IPHONE
		
		//Determine iPhone small screen size
		if (Screen.width <= 320)
		    isSmallScreen = true;
	    #endif
		
		if (IsFreeVersion())
		{
		#if UNITY_IPHONE && !UNITY_EDITOR
		
		    // Only the free versions get opentfeint
			OpenFeint.SubmitGameCenterAchievement("gc.stupidzombies.free.archieve.darednn1");
		    Debug.Log("submit achievement");
		
		#endif
		}
		
		
		// Check player's purchased Tapjoy points
		int pointSpent = PlayerPrefs.GetInt("tjspent", 0);
		if (pointSpent > 0)
		{
			// Update any Tapjoy points they spent on a theme level unlock
			TapjoyController.UpdatePoints(-pointSpent);
			PlayerPrefs.SetInt("tjspent", 0);
			PlayerPrefs.Save();
		}
		
		
		// Check if the level objects have been loaded
		if (gameObject.transform.childCount <= 2)
		{
			string path = "Levels/" + levelName;
			string dataAsJson = Resources.Load(path).ToString();
			
			// Parse the JSON - text file and build level, true: the data is coming from the very beggining of game load
			Level.LoadLevelFromJSON(dataAsJson, true);
		}
	}
	
	// Load a full level's objects from JSON string
	public static void LoadLevelFromJSON (string json, bool startup)
	{
		// Parse the data to get hash table
		IList entries = (IList)MiniJSON.jsonDecode(json);
	
		foreach(IDictionary dict in entries)
		{
			string text = (String)dict["prefab"];
			
			// Get the prefab mentioned in the text
			GameObject g = (GameObject)Resources.Load("Levels/" + text);
			
			// Attach the gameobject
			GameObject go = (GameObject)Instantiate(g, new Vector3(0,0,0),Quaternion.identity);
			
			// Walk through object hierarchy, sending Startup to anything derived off LevelSaveable
			WalkSet(go.transform, delegate(Transform t) { t.SendMessage("Startup", dict, SendMessageOptions.DontRequireReceiver); });
			
			// Redo the level if we have a non negative level key in the pref, loading the badGuyCount
			if (startup && GameStart.badGuyCount != -1)
			{
				go.transform.FindChild("level/Level_BadGuys").gameObject.GetComponent<LevelBadGuys>().badGuyCount = GameStart.badGuyCount;
				
				GameStart.badGuyCount = -1;
			}
			else
			{
				WalkSet(go.transform, delegate(Transform t) { t.SendMessage("SetData", dict, SendMessageOptions.DontRequireReceiver); });
			}
		}
	}


	private void ShowFade(bool on)
	{
		fadeObject.SetActiveRecursively(on);
	}
	
	// Reload the current level
	public void ReloadLevel()
	{
		StartCoroutine(LoadLevelSceneAfterFade("fadeglow" + levelIndex.ToString(), themeName, .5f));
		
	}
	
	public void MainMenu()
	{
		if (levelCompleted)
			Debug.Log("HACK!!! - WAITING FOR SCORING TO FINISH");
		else
			StartCoroutine(LoadLevelSceneAfterFade("MainMenu", "MainMenu", 0));	
	}
	
  	public void ResumeGameFromPause()
	{		
		// Play game except on lose or win menu
		if (GameplayController.instance.Paused == 1)
		{
			GameplayController.instance.Paused = PlayerPrefs.GetInt("paused", 0);
            AudioListener.volume = 1;
		}	
	}
	
	public void PauseMenu()
	{
		GameplayController.instance.Paused = 1;
        StartCoroutine(PauseGameSound());
	}

	public void WinMenu(bool isHighScore)
	{
		StartCoroutine(DisplayMenu("WinMenu", isHighScore)); 
	}
	
	public void LoseMenu()
	{
		StartCoroutine(DisplayMenu("LoseMenu", false)); 
	}
	
	IEnumerator DisplayMenu(string s, bool isHighScore)
	{
		GameplayController.instance.Paused=1;
		
		LevelCompletePopup lcp = GameObject.Find("gui/GameplayCanvas/WinLosePopup/WinLosePopup").GetComponent<LevelCompletePopup>();
		
		// Finish Level can be instant or wait.
		yield return new WaitForSeconds(0.0f);
		panelManager.ActivatePanel(s);
		
	}

	public void LoadNextLevel()
	{
		
		// Get level index from main menu
		levelIndex = Application.loadedLevel;
		
		//l = LevelButton instance gets the name of level on the main menu
		LevelButton l = instance.GetComponent<LevelButton>();
			
		if (!loadNextStarted)
		{
			loadNextStarted = true;
			
			ShowFade(true);
			
			if (chapterNumber == "2")
			{
				// Select next level based on chapter
				// Build from level select panel
				
				// If last level
				if (levelIndex == 11 || levelIndex == 20 || levelIndex == 29 || levelIndex == 38)
				{
					if (themeName == "level_1_2")
					{
						themeName = "level_2_2";
						chapterNumber = "2";
						
						PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
						PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, themeName);
						PlayerPrefs.SetString(Prefs.CHAPTER_NUMBER, "2");
						PlayerPrefs.Save();
					}
					else
					if (themeName == "level_2_2")
					{
						themeName = "level_3_2";
						chapterNumber = "2";
						
						PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
						PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, themeName);
						PlayerPrefs.SetString(Prefs.CHAPTER_NUMBER, "2");
						PlayerPrefs.Save();
					}
					else
					if (themeName == "level_3_2")
					{
						themeName = "level_4_2";
						chapterNumber = "2";
						
						PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
						PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, themeName);
						PlayerPrefs.SetString(Prefs.CHAPTER_NUMBER, "2");
						PlayerPrefs.Save();
					}
					else
					if (themeName == "level_4_2")
					{
						themeName = "level_1_2";
						chapterNumber = "2";
						
						PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
						PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, themeName);
						PlayerPrefs.SetString(Prefs.CHAPTER_NUMBER, "2");
						PlayerPrefs.Save();
					}								
				}
				else
					PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, l.levelIndex + 2);
				
				StartCoroutine(LoadLevelSceneAfterFade("fadeglow" + levelIndex.ToString(), themeName, .1f, true));	
			}
			else
			{
				
				if (IsFreeVersion())
				{
					if (themeName == "level_1_1")
					{
						if (levelIndex == 11)
						{
							themeName = "level_2_1";
							PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
						}
						else
						{
							themeName = "level_1_1";
						    PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, l.levelIndex + 2);
						}
					}
					else
					if (themeName == "level_2_1")
					{
						if (levelIndex == 20)
						{
							themeName = "level_3_1";
						    PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
						}
					    else
					    {
					    	themeName = "level_2_1";
						    PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, l.levelIndex + 2);
					    }
					}
					else
					if (themeName == "level_3_1")
					{
						if (levelIndex == 29)
						{
							themeName = "level_4_1";
						    PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
						}
					    else
					    {
					    	themeName = "level_3_1";
						    PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, l.levelIndex + 2);
					    }
					}
					else
					if (themeName == "level_4_1")
					{
						if (levelIndex == 38)
						{
							themeName = "level_1_1";
						    PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
						}
						else
						{
							themeName = "level_4_1";
						    PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, l.levelIndex + 2);
						}
					}
				}
				else
				{
					// Select next level based on chapter
					// Build from level select panel
				
					// If last level
					if (levelIndex == 11 || levelIndex == 20 || levelIndex == 29 || levelIndex == 38)
					{
						if (themeName == "level_1_1")
						{
							themeName = "level_2_1";
							chapterNumber = "1";
							
							PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
							PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, themeName);
							PlayerPrefs.SetString(Prefs.CHAPTER_NUMBER, chapterNumber);
							PlayerPrefs.Save();
						}
						else
						if (themeName == "level_2_1")
						{
							themeName = "level_3_1";
							chapterNumber = "1";
							
							PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
							PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, themeName);
							PlayerPrefs.SetString(Prefs.CHAPTER_NUMBER, chapterNumber);
							PlayerPrefs.Save();
						}
						else
						if (themeName == "level_3_1")
						{
							themeName = "level_4_1";
							chapterNumber = "1";
							
							PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
							PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, themeName);
							PlayerPrefs.SetString(Prefs.CHAPTER_NUMBER, chapterNumber);
							PlayerPrefs.Save();
						}
						else
						if (themeName == "level_4_1")
						{
							themeName = "level_1_1";
							chapterNumber = "1";
							
							PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, 0);
							PlayerPrefs.SetString(Prefs.THEME_TO_LOAD, themeName);
							PlayerPrefs.SetString(Prefs.CHAPTER_NUMBER, chapterNumber);
							PlayerPrefs.Save();
						}								
					}
					else
						PlayerPrefs.SetInt(Prefs.LEVEL_TO_LOAD_INDEX, l.levelIndex + 2);
				}
					
				StartCoroutine(LoadLevelSceneAfterFade("fadeglow" + levelIndex.ToString(), themeName, .1f));	
			}
		}
	}
	
	// Level Completed Star and exploding shape explosion
    public void LevelComplete()
    {
		instance.GetComponent<GetChildColor>().Explode();	
    }
	
	// Allow the escape key to pause the game after a short delay
	IEnumerator EnableEscapeKey()
	{
		yield return new WaitForSeconds(.5f);
		canPressEscape = true;
	}
	
    public void ListenForBullets()
    {
		StartCoroutine(WaitForNoBullets());
    }
	
	IEnumerator WaitForNoBullets()
	{
		// Wait for all bullets to be destroyed
		while (ProjectileManager.liveProjectiles.Count > 0)
			yield return null;
		
		// Wait an extra frame for projectile to get removed
		yield return null;
	
		if (SystemInfo.deviceType == DeviceType.Desktop)
		{
			Debug.Log("DONE LISTENING FOR BULLETS");
			LoadNextLevel();
		}
		else
		{
			AdController.ShowAd();
			#if UNITY_IPHONE && !UNITY_EDITOR
	            AdController.isLandscape = true;
	        #endif
			
			yield return new WaitForSeconds(.5f);
		
		    if (Level.instance.themeUnlockPopup != null)
				ShowThemeUnlock();
			else
			{
				// If it is a landscape screen iPhone, extend time before loading level
				if (SystemInfo.deviceType == DeviceType.Handheld && (IsFreeVersion()))
					yield return new WaitForSeconds(1.5f);			
			
				LoadNextLevel();
			}
		}
	}
	
	public void ShowThemeUnlock()
	{
		if (IsFreeVersion())
		{
			panelManager.ActivatePanel("ThemeUnlockWithAd");
		}
		else
			panelManager.ActivatePanel("ThemeUnlockWithoutAd");
	}
	
	public void CloseThemeUnlock()
	{
		if (IsFreeVersion())
		{
			panelManager.DeactivatePanel("ThemeUnlockWithAd");
			AdController.HideAd();
		}
		else
			panelManager.DeactivatePanel("ThemeUnlockWithoutAd");
			
		LoadNextLevel();
	}

	IEnumerator LoadLevelSceneAfterFade(string fadeName, string nextLevelName, float timeFade, bool showFade = false)
	{
		levelIndex = Application.loadedLevel;

		if (showFade)
		{
			PlayerPrefs.SetString(Prefs.FROM_GAME, fadeName);
		    PlayerPrefs.Save();
			StartCoroutine(LoadLevelScene("Chapter2Switch", timeFade));
		}
		else
			StartCoroutine(LoadLevelScene(nextLevelName, timeFade));

		yield break;
	}
	
	private void LoadLevelScene()
	{
	}
	
	IEnumerator LoadLevelScene(string levelName, float timeFade)
	{
		yield return new WaitForSeconds(timeFade);
		
		DestroyImmediate(GameObject.Find("Theme" + chapterNumber + "Music"));
		Application.LoadLevel(levelName);
	}
	
	public void SumbitGameCenterTotalScore()
	{
		string themeScoreID = themeName + "TotalScore";
			
		int themeTotalScore = PlayerPrefs.GetInt(themeScoreID, 0);
		int totalScore = PlayerPrefs.GetInt("totalscore", 0);
		
		Debug.Log("HACK!!! GameCenter ID: " + themeScoreID + " " + themeTotalScore);
		totalScore -= themeTotalScore;
			
		if (totalScore > 0)
		{
			Debug.Log ("HACK!!! GameCenter Total Score: " + totalScore );
			GRGameCenter.ReportScore(totalScore, Prefs.TOTAL_GAMECENTER_LEADERBOARD);
		}
		else
			Debug.LogError("HACK!!!: ERROR totalScore < 0");			
	}		
	
	IEnumerator PauseGameSound()
    {
      yield return new WaitForSeconds(.1f);
      AudioListener.volume = 0;
    }
	
	public void GetDeluxeVersion()
	{
		Application.OpenURL("http://itunes.com/apps/exampledeluxeversion");
	}
	
	// Whether the scene is set up for the free version
	private static bool IsFreeVersion()
	{
		FreeOrPaid freeOrPaid = FindObjectOfType(typeof(FreeOrPaid)) as FreeOrPaid;
		return freeOrPaid != null && freeOrPaid.isFree;
	}
}

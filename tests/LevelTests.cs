/*
 * Exercises the level scene's main script. It covers loading level data from a JSON text asset,
 * pausing, the win menu, moving on to the next level or theme, reloading, score reporting, ads,
 * achievements and points. Most tests start from Host.LevelScene, which builds every object the
 * level looks up. They then call one Level method and run the frame loop long enough for its
 * delays. PlayerPrefs keys such as ltli, theme and chapter hold the saved progress that the
 * asserts read back.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// The level scene's main script.
public class LevelTests : Host
{
	/// <summary>
	/// Records each call the level loader makes on it, so a test can see Startup come before
	/// SetData and which prefab name the data carried.
	/// </summary>
	class Probe : LevelSaveable
	{
		public string got = "";
		public override void Startup() { got += "Startup "; }
		public override void SetData(Hashtable h) { got += "SetData " + h["prefab"]; }
	}

	/// <summary>
	/// Registers a level text naming one prefab, room, whose clone holds a Probe and a
	/// Level_BadGuys under level. The Level named test loads it as the scene wakes, and the Probe
	/// is then found on the room clone.
	/// </summary>
	static Probe LoadRoomLevel()
	{
		Engine.Asset("Levels/test", new TextAsset { text = "[{\"prefab\": \"room\"}]" });
		GameObject room = Prefab("Levels/room");
		Add<Probe>(Make("Thing", room));
		Add<LevelBadGuys>(Make("Level_BadGuys", Make("level", room)));
		Scene(delegate { Add<Level>("Level").levelName = "test"; });
		return GameObject.Find("room(Clone)/Thing").GetComponent<Probe>();
	}

	[Fact]
	public void LoadLevel_ClonesEachPrefabAndSendsStartupAndData()
	{
		Assert.Equal("Startup SetData room", LoadRoomLevel().got);
	}

	[Fact]
	public void LoadLevel_SavedBadGuyCountGoesToLevelBadGuysInsteadOfData()
	{
		// With a saved count of 7, the clone gets Startup but no SetData, and Level_BadGuys
		// receives 7. The saved count is then reset to -1.
		GameStart.badGuyCount = 7;
		Assert.Equal("Startup ", LoadRoomLevel().got);
		Assert.Equal(7, GameObject.Find("room(Clone)/level/Level_BadGuys").GetComponent<LevelBadGuys>().badGuyCount);
		Assert.Equal(-1, GameStart.badGuyCount);
	}

	[Fact]
	public void PauseAndResume()
	{
		Level level = LevelScene();
		// After a short run Paused reads 1 and the listener volume 0. Resuming sets them back to 0
		// and 1.
		level.PauseMenu();
		Engine.Run(0.2f);
		Assert.Equal(1, GameplayController.instance.Paused);
		Assert.Equal(0, AudioListener.volume);
		level.ResumeGameFromPause();
		Assert.Equal(0, GameplayController.instance.Paused);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void Resume_DoesNothingUnlessPaused()
	{
		Level level = LevelScene();
		// With Paused at 2, resuming leaves both Paused and the muted volume unchanged.
		GameplayController.instance.Paused = 2;
		AudioListener.volume = 0;
		level.ResumeGameFromPause();
		Assert.Equal(2, GameplayController.instance.Paused);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void WinMenu_PausesAndShowsItsPanel()
	{
		LevelScene().WinMenu(false);
		Engine.Step();
		Assert.Equal(1, GameplayController.instance.Paused);
		Assert.NotNull(GameObject.Find("Panels/WinMenu"));
	}

	[Fact]
	public void NextLevel_ShowsFadeSavesNextAndLoadsTheThemeScene()
	{
		Level level = LevelScene();
		// Calling LoadNextLevel twice still saves 6 for ltli, one past index 5, not 7. After 0.2 s
		// the theme scene level_1_1 is loaded with a new Level.
		level.LoadNextLevel();
		level.LoadNextLevel();
		Assert.NotNull(GameObject.Find("Fade"));
		Assert.Equal(6, PlayerPrefs.GetInt("ltli"));
		Engine.Run(0.2f);
		Assert.Equal("level_1_1", Application.loadedLevelName);
		Assert.NotSame(level, Level.instance);
	}

	[Fact]
	public void NextLevel_PaidLastLevelOfTheme_SavesAndLoadsNextThemeInChapter1()
	{
		// In the paid version, index 29 ends theme 3. ltli goes back to 0, theme becomes level_4_1
		// and chapter 1, and only Theme2Music survives the load. The level_4_1 scene can be
		// registered after the call because loading waits for the run.
		LevelScene("level_3_1", 29).LoadNextLevel();
		Engine.Scene("level_4_1", 30, delegate { });
		Assert.Equal(0, PlayerPrefs.GetInt("ltli", -1));
		Assert.Equal("level_4_1", PlayerPrefs.GetString("theme"));
		Assert.Equal("1", PlayerPrefs.GetString("chapter"));
		Engine.Run(0.2f);
		Assert.Equal("level_4_1", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Theme1Music"));
		Assert.NotNull(GameObject.Find("Theme2Music"));
	}

	[Fact]
	public void NextLevel_FreeLastLevelOfTheme_SavesNoThemeOrChapter()
	{
		// In the free version, index 11 also resets ltli to 0 but saves no theme.
		LevelScene("level_1_1", 11, true).LoadNextLevel();
		Assert.Equal(0, PlayerPrefs.GetInt("ltli", -1));
		Assert.Equal("", PlayerPrefs.GetString("theme"));
	}

	[Fact]
	public void NextLevel_SavedChapter2_GoesThroughChapter2Switch()
	{
		// With chapter 2 saved, the next level goes through Chapter2Switch. fromGame is stored as
		// fadeglow followed by the next index, 7, and Theme2Music is dropped.
		PlayerPrefs.SetString("chapter", "2");
		LevelScene("level_1_2", 7).LoadNextLevel();
		Engine.Run(0.2f);
		Assert.Equal("fadeglow7", PlayerPrefs.GetString("fromGame"));
		Assert.Equal("Chapter2Switch", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Theme2Music"));
	}

	[Fact]
	public void ListenForBullets_Desktop_WaitsUntilNoProjectileIsLive()
	{
		// On a desktop the level waits while a projectile is live. Once that projectile is
		// removed, two frames are enough to save ltli as 6.
		SystemInfo.deviceType = DeviceType.Desktop;
		Level level = LevelScene();
		Projectile shot = Shot("Shot");
		ProjectileManager.liveProjectiles.Add(shot);
		level.ListenForBullets();
		Engine.Run(1);
		Assert.Equal(-1, PlayerPrefs.GetInt("ltli", -1));
		ProjectileManager.RemoveLiveProjectile(shot);
		Engine.Step(2);
		Assert.Equal(6, PlayerPrefs.GetInt("ltli", -1));
	}

	[Fact]
	public void ListenForBullets_HandheldFree_ShowsAdThenLoadsNextLater()
	{
		// In the free version the landscape banner shows after one step. ltli is still unset at
		// 1.5 s and reads 6 by 2.1 s.
		LevelScene("level_1_1", 5, true).ListenForBullets();
		Engine.Step();
		Assert.True(iAdController.visible[iAdController.Orientation.Landscape]);
		Engine.Run(1.5f);
		Assert.Equal(-1, PlayerPrefs.GetInt("ltli", -1));
		Engine.Run(0.6f);
		Assert.Equal(6, PlayerPrefs.GetInt("ltli", -1));
	}

	[Fact]
	public void ThemeUnlockPopup_ShownAfterBulletsThenClosedToNextLevel()
	{
		Level level = LevelScene("level_1_1", 5, true);
		// With a theme unlock popup set, the end of the bullets shows the ThemeUnlockWithAd panel.
		// Closing it hides the panel and the banner and saves the next level.
		level.themeUnlockPopup = Make("Popup");
		level.ListenForBullets();
		Engine.Run(0.6f);
		Assert.NotNull(GameObject.Find("Panels/ThemeUnlockWithAd"));
		level.CloseThemeUnlock();
		Assert.Null(GameObject.Find("Panels/ThemeUnlockWithAd"));
		Assert.False(iAdController.visible[iAdController.Orientation.Landscape]);
		Assert.Equal(6, PlayerPrefs.GetInt("ltli", -1));
	}

	[Fact]
	public void ReloadLevel_LoadsTheLevelSceneAgainAfterHalfASecond()
	{
		Level level = LevelScene();
		// The reload waits half a second. At 0.4 s the same Level is still current, and by 0.6 s a
		// new one has replaced it.
		level.ReloadLevel();
		Engine.Run(0.4f);
		Assert.Same(level, Level.instance);
		Engine.Run(0.2f);
		Assert.Equal("level_1_1", Application.loadedLevelName);
		Assert.NotSame(level, Level.instance);
	}

	[Fact]
	public void LevelComplete_BurstsTheChildBodies()
	{
		Level level = LevelScene();
		Add<GetChildColor>(level.gameObject);
		Rigidbody piece = Add<Rigidbody>(Make("Piece", level.gameObject, 0, 10));
		// A child body placed at y 10 above the level must gain upward speed from LevelComplete.
		level.LevelComplete();
		Assert.True(piece.velocity.y > 0);
	}

	[Fact]
	public void GameCenter_ReportsTotalScoreLessTheTheme()
	{
		Level level = LevelScene();
		// The reported score is totalscore less the current theme's total: 5000 - 1000 = 4000.
		PlayerPrefs.SetInt("totalscore", 5000);
		PlayerPrefs.SetInt("level_1_1TotalScore", 1000);
		level.SumbitGameCenterTotalScore();
		Assert.Contains("ReportScore 4000 " + Prefs.TOTAL_GAMECENTER_LEADERBOARD, Engine.Kept);
	}

	[Fact]
	public void GameCenter_NoTotalAboveZero_LogsAnErrorAndReportsNothing()
	{
		// With no totalscore saved, the level logs an error and reports no score.
		LevelScene().SumbitGameCenterTotalScore();
		Assert.Contains("LogError HACK!!!: ERROR totalScore < 0", Engine.Kept);
		Assert.DoesNotContain(Engine.Kept, k => k.StartsWith("ReportScore"));
	}

	[Fact]
	public void GameCenter_OneInstanceSignsInAndShowsLeaderboard()
	{
		// Of two GRGameCenter objects, the second is removed after a step. Sign-in fails here and
		// is logged as False before the leaderboard is shown.
		Scene(delegate { Add<GRGameCenter>("GameCenter"); Add<GRGameCenter>("GameCenter2"); });
		Engine.Step();
		Assert.Null(GameObject.Find("GameCenter2"));
		GRGameCenter.AuthenticateLocalPlayer();
		GRGameCenter.ShowLeaderboard();
		Assert.Equal(new[] { "Authenticate", "Log GameCenter authenticated: False", "ShowLeaderboardUI" }, Engine.Kept);
	}

	[Fact]
	public void Ads_FreeVersionBannerStartsHiddenOffScreenThenShowsAndHides()
	{
		// In the free version the landscape banner is placed at y 640 and the portrait one is kept
		// hidden. ShowAd shows the landscape banner at the top, and HideAd hides it again.
		Scene(delegate { Add<FreeOrPaid>("FreeOrPaid").isFree = true; Add<AdController>("Ads"); });
		Assert.Equal(640, iAdController.placed[iAdController.Orientation.Landscape].y);
		Assert.False(iAdController.visible[iAdController.Orientation.Portrait]);
		AdController.ShowAd();
		Assert.True(iAdController.visible[iAdController.Orientation.Landscape]);
		Assert.Equal(iAd.iAdPosition.top, iAdController.shownAt);
		AdController.HideAd();
		Assert.False(iAdController.visible[iAdController.Orientation.Landscape]);
	}

	[Fact]
	public void Achievement_FreeVersionSubmitsIt()
	{
		LevelScene("level_1_1", 5, true);
		// Loading a level in the free version submits exactly one achievement.
		Assert.Single(OpenFeint.achievements);
	}

	[Fact]
	public void SpentPoints_TakenOffThePlayersPointsAtLevelStart()
	{
		// Points spent earlier (tjspent 300) are taken off the 1000 held, leaving 700. The spent
		// count is then set back to 0.
		TapjoyController.tapjoyPoints = 1000;
		PlayerPrefs.SetInt("tjspent", 300);
		LevelScene();
		Assert.Equal(700, TapjoyController.tapjoyPoints);
		Assert.Equal(0, PlayerPrefs.GetInt("tjspent"));
	}

	[Fact]
	public void DeluxeLink_OpensTheStoreAddress()
	{
		// The deluxe link goes through Application.OpenURL, which records it in Engine.Kept.
		LevelScene().GetDeluxeVersion();
		Assert.Contains("OpenURL http://itunes.com/apps/exampledeluxeversion", Engine.Kept);
	}

	[Fact]
	public void StarsInGame_PlayTheSavedStars()
	{
		// Chapter 1, level 5 has two saved stars, so star1 and star2 play their animations "7" and
		// "19" and star3 plays nothing.
		MainMenu.chapterNumber = "1";
		PlayerPrefs.SetInt("Theme1Stars5", 2);
		InGameStarDisplay stars = null;
		Scene(delegate
		{
			stars = Add<InGameStarDisplay>("Stars");
			stars.star1 = Add<PackedSprite>("Star1");
			stars.star2 = Add<PackedSprite>("Star2");
			stars.star3 = Add<PackedSprite>("Star3");
		});
		Engine.Step();
		Assert.Equal("7", stars.star1.playing);
		Assert.Equal("19", stars.star2.playing);
		Assert.Null(stars.star3.playing);
	}
}

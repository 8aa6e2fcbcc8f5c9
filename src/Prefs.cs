using UnityEngine;

public class Prefs
{
    /// <summary>
    /// These key strings are stored on the device, so renaming one loses the saved value for
    /// players who already have it.
    /// </summary>
    public const string LEVEL_TO_LOAD = "ltl";
    public const string LEVEL_TO_LOAD_INDEX = "ltli";
    public const string THEME_TO_LOAD = "theme";
    public const string CHAPTER_NUMBER = "chapter";
    public const string FROM_GAME = "fromGame";
	
    // The score amount, shots used and stars for this recent level completed.  This is displayed on
    // Win and Main Menu screen.
    public const string LEVEL_SCORE = "score";
    public const string LEVEL_SHOT_COUNT = "shots";
    public const string LEVEL_STAR_COUNT = "lvstars";
	
    // Whether a particular theme's 40 levels have been unlocked
    public const string THEME1_LEVELS_UNLOCKED = "thm1unlock";
    public const string THEME2_LEVELS_UNLOCKED = "thm2unlock";
    public const string THEME3_LEVELS_UNLOCKED = "thm3unlock";
    public const string THEME4_LEVELS_UNLOCKED = "thm4unlock";
	
	// The total scores added up for each theme
	public const string THEME1_TOTAL_SCORE = "t1total";
    public const string THEME2_TOTAL_SCORE = "t2total";
    public const string THEME3_TOTAL_SCORE = "t3total";
    public const string THEME4_TOTAL_SCORE = "t4total";
	
	// The total number of stars collected in each theme
	public const string THEME1_TOTAL_STARS = "t1stars";
    public const string THEME2_TOTAL_STARS = "t2stars";
    public const string THEME3_TOTAL_STARS = "t3stars";
    public const string THEME4_TOTAL_STARS = "t4stars";
	
	// THEME_PANEL: this changes to reflect which panel (theme level) to start on
	// whenever you select the Main Menu, after winning a level
    public const string THEME_PANEL = "thmpanel";

    // These are the numbers to unlock respective theme subsequent theme chapter 2 levels
    public const string THEME1_STARS_NEED = "t1needed";
    public const string THEME2_STARS_NEED = "t2needed";
    public const string THEME3_STARS_NEED = "t3needed";
    public const string THEME4_STARS_NEED = "t4needed";
	
    // Designates the available score amounts from 
    public const int SCORE_ZOMBIE = 1000;
    public const int SCORE_ZOMBIE_HEADSHOT = 2000;
    public const int SCORE_ZOMBIE_OBJECTHIT = 1500;
    public const int SCORE_EXTRA_BULLET = 3000;
    public const int SCORE_CRATE = 250;
	
	// Get primary theme names
    public const string THEME1_NAME = "theme_1";
    public const string THEME2_NAME = "theme_2";
    public const string THEME3_NAME = "theme_3";
    public const string THEME4_NAME = "theme_4";
	
	//  GameCenter leaderboards pertaining to respective theme total scores - this forces
	//  all scores for a theme to share the same leaderboard
    public const string GAMECENTER_LEADERBOARD = "gcleaderboard";
    public const string THEME1_GAMECENTER_LEADERBOARD = "stupidzombies.stage1";
    public const string THEME2_GAMECENTER_LEADERBOARD = "stupidzombies.stage2";
    public const string THEME3_GAMECENTER_LEADERBOARD = "stupidzombies.stage3";
    public const string THEME4_GAMECENTER_LEADERBOARD = "stupidzombies.stage4";
    public const string THEME1_CH2_GAMECENTER_LEADERBOARD = "stupidzombies.chapter2.stage1";
    public const string THEME2_CH2_GAMECENTER_LEADERBOARD = "stupidzombies.chapter2.stage2";
    public const string THEME3_CH2_GAMECENTER_LEADERBOARD = "stupidzombies.chapter2.stage3";
    public const string THEME4_CH2_GAMECENTER_LEADERBOARD = "stupidzombies.chapter2.stage4";
    public const string TOTAL_GAMECENTER_LEADERBOARD = "stupidzombies.total";
}

/*
 * Holds main-menu state: references to the main, theme and level-select panels, three level pages,
 * the sound toggle and page-indicator sprites, and static theme, chapterNumber and instance
 * fields. Other scenes read these statics; InGameStarDisplay builds its per-level stars preference
 * key from MainMenu.chapterNumber. The public methods are entry points for buttons that pick a
 * theme, chapter, level page, sound setting or external link. Their bodies are empty here.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Values for menuState: main menu, theme select and level select.
	/// </summary>
	private const int MENU_MAIN = 0;
	private const int MENU_THEME = 1;
	private const int MENU_LEVEL_SELECT = 2;

	public GameObject levelSelectPanel;
	public GameObject themeSelectPanel;
	public GameObject mainPanel;
	public GameObject panelLevels1;
	public GameObject panelLevels2;
	public GameObject panelLevels3;
	private GameObject panelCurrentLevel;
	public GameObject starsPrefab;
	public GameObject levelSelectRight;
	public GameObject levelSelectLeft;
	public GameObject themeBackground;
	private float tintChangeTime;
	public static string theme;
	public GameObject buttonPressSound;
	public UIStateToggleBtn soundSetting;
	public PackedSprite[] pageDisplay;
	private int menuState;
	public static string chapterNumber;

	public static MainMenu instance = null;

	void Awake()
	{
	}

	void DeactivateAllPanels()
	{
	}

	public void ShowThemeSelect()
	{
	}

	void DisplayThemeSelect()
	{
	}

	public void ShowMainMenu()
	{
	}

	public void SetTheme1AndPanel()
	{
	}

	public void SetTheme1Chapter2AndPanel()
	{
	}

	public void SetTheme2AndPanel()
	{
	}

	public void SetTheme2Chapter2AndPanel()
	{
	}

	public void SetTheme3AndPanel()
	{
	}

	public void SetTheme3Chapter2AndPanel()
	{
	}

	public void SetTheme4AndPanel()
	{
	}

	public void SetTheme4Chapter2AndPanel()
	{
	}

	void SetPanel(int p)
	{
	}

	public void SetTheme1()
	{
	}

	public void SetTheme2()
	{
	}

	public void SetTheme3()
	{
	}

	public void SetTheme4()
	{
	}

	void SetLevelSelectMenu()
	{
	}

	public void SetNextLevelPanel()
	{
	}

	public void SetPreviousLevelPanel()
	{
	}

	public void UpdateSoundSetting()
	{
	}

	void SetCurrenPanel(int panelNumber)
	{
	}

	public void ShowMoreGames()
	{
	}

	public void GameCenter()
	{
	}

	public void GetDeluxeVersion()
	{
	}
}

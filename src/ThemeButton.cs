/*
 * Holds a theme button's theme name, chapter string, star display and stars-to-unlock count; its
 * lifecycle hooks and setters are empty.
 */
using UnityEngine;

public class ThemeButton : MonoBehaviour
{
	public string themeName;
	public string chapterString;
	public ThemeStarPosition star;
	public int starUnlockCount;
	private string themeScoreID;
	private string themeStarsID;
	private int totalStarCount;

	void Awake()
	{
	}

	void Start()
	{
	}

	void OnEnable()
	{
	}

	public void SetThemeButton()
	{
	}

	void SetTotalText()
	{
	}
}

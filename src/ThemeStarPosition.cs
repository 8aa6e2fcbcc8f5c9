/*
 * Holds a PackedSprite and a SetStarPosition entry point; both methods have empty bodies.
 */
using UnityEngine;

public class ThemeStarPosition : MonoBehaviour
{
	public PackedSprite sprite;

	void OnEnable()
	{
	}

	public void SetStarPosition()
	{
	}
}

using UnityEngine;

public class MainMenuStar : MonoBehaviour
{
    public PackedSprite star1;
    public PackedSprite star2;
    public PackedSprite star3;

    public MainMenuStar()
    {
    }

    // Show how many stars a user has so far for a particualr level in the main menu
    public void SetStars( int levelIndex )
    {
    }
}

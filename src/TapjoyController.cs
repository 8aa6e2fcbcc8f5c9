using UnityEngine;

public class TapjoyController : MonoBehaviour
{
    public GameObject tapjoyManagerPrefab;
	
    private static TapjoyController instance = null;
	
	// This is the string that represents how much tapjoy points the player has spent on buying levels
	private const string TAPJOY_SPENT = "tjspent"; 
		
	// Total amount of points in some player's Tapjoy account
	public static int tapjoyPoints;
	
	// The amount of points that the player has spent on chapter 2 levels
	public static int tapjoySpent;
	
    // Animated chapter 2 spent currencies that are checked for access on the Main Menu scene load
    private const string TAPJOY_CH1_SPENT_ANIMATED = "tjspentanim1";

    private const string TAPJOY_CH2_SPENT_ANIMATED = "tjspentanim2";
	
	// Use this for initialization
	void Awake ()
	{
		instance = this;

	}
	
	// Add to the player's points, or take off with a negative amount
	public static void UpdatePoints(int points)
	{
		tapjoyPoints += points;
	}
}

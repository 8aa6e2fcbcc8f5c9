using UnityEngine;

public partial class GRGameCenter : MonoBehaviour 
{
	public static bool isFirstStart = true;	
	
	#if UNITY_IPHONE && !UNITY_EDITOR
	// Game Center through the engine's social API
	private static void GRAuthenticateLocalPlayer() {
		Social.localUser.Authenticate(delegate(bool success) { Debug.Log("GameCenter authenticated: " + success); });
	}
	
	private static void GRReportScore(int score, string categoryId) {
		Social.ReportScore(score, categoryId, delegate(bool success) { Debug.Log("GameCenter score reported: " + success); });
	}
	
	private static void GRShowLeaderboard() {
		Social.ShowLeaderboardUI();
	}
	#endif
}

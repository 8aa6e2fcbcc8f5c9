using UnityEngine;

public partial class GRGameCenter : MonoBehaviour
{
	
	private static GRGameCenter grGameCenter = null;
	
	void Awake() {
		if (grGameCenter == null) {
			grGameCenter = this;		
		}
		else
			Destroy(gameObject);		
	}
	
	public static void AuthenticateLocalPlayer() {
		#if UNITY_IPHONE && !UNITY_EDITOR
		GRAuthenticateLocalPlayer();
		#endif
	}
	
	public static void ReportScore(int score, string categoryId) {
		#if UNITY_IPHONE && !UNITY_EDITOR
		GRReportScore(score, categoryId);
		#endif
	}
	
	public static void ShowLeaderboard() {
		#if UNITY_IPHONE && !UNITY_EDITOR
		GRShowLeaderboard();
		#endif
	}
	
}

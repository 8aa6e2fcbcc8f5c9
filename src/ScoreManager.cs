/*
 * Keeps the level score in a GRSavableInt under the Prefs.LEVEL_SCORE key and resets it to 0 in
 * Awake. Static AddToScore adds through the instance set in Awake, so a ScoreManager must have
 * woken first. For example, each crate hit adds 250.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    public static ScoreManager instance;

    private GRSavableInt score;

    // Cache
    private Object points250, points1000, points1500, points2000, points3000;

	private int displayValue=0;
	private float UPDATE_AMOUNT;

    private void Awake()
    {
        instance = this;
        score = new GRSavableInt(Prefs.LEVEL_SCORE);
        score.Value = 0;
    }

    private void OnDestroy()
    {
    }

    public static void AddToScore( int num, Vector3 pos, bool showPoints )
    {
        instance.score.Value += num;
    }

    public void LateUpdate()
    {
    }
}

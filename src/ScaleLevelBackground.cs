/*
 * Holds four transform references for the left, right, top and bottom edges.
 */
using UnityEngine;

public class ScaleLevelBackground : MonoBehaviour
{
	public Transform leftObject;
	public Transform rightObject;
	public Transform topObject;
	public Transform bottomObject;
}

using System;
using UnityEngine;

public partial class Level
{
	// Apply the delegate to a transform and to every transform below it
	public static void WalkSet(Transform t, Action<Transform> set)
	{
		set(t);
		foreach (Transform child in t)
			WalkSet(child, set);
	}
}

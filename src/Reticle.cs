/*
 * Moves the reticle through SetPos, using the transform cached in Awake. It also tracks fade state
 * in isFadingIn: FadeIn sets the flag only when it is clear, and FadeOut and FadeOutFast clear it
 * only when it is set.
 */
using UnityEngine;

public class Reticle : MonoBehaviour
{
	private Transform thisTransform;
	private bool isFadingIn;

	// Use this for initialization
	void Awake ()
	{
		thisTransform = GetComponent<Transform>();
	}
	
	public void SetPos (Vector3 pos)
	{
        thisTransform.position = pos;
	}
	
	public void FadeIn()
	{
		if (!isFadingIn)
		{
		    isFadingIn = true;
		}
	}
	
	public void FadeOut()
	{
		if (isFadingIn)
		{
		    isFadingIn = false;
		}
	}
	
		public void FadeOutFast()
	{
		if (isFadingIn)
		{
		    isFadingIn = false;
		}
	}
}

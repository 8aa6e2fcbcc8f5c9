/*
 * Flashes the level background by switching the _Intensity float on every material in flashEffects
 * between 1 and 0. It gives three pulses of 0.1 s on and 0.1 s off, then a 0.5 s cool-down, about
 * 1.1 s in all. Awake sets the static instance so other code can call PlayFlashEffect. The
 * flashPlaying flag makes calls during a running flash return at once, so flashes never overlap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelBackground : MonoBehaviour
{
	public static LevelBackground instance;
    public Material [] flashEffects;
	private bool flashPlaying = false;

	void Awake()
	{
		instance = this;
	}
	
	void Start()
	{
	}
	
	// Palying the flash background effect when a bullet exits the screen
	public void PlayFlashEffect()
	{
		if (flashPlaying)
			return;
	
		StartCoroutine(FlashWait());
	}
	
	IEnumerator FlashWait()
	{	
		flashPlaying = true;
		
		for (int i = 0; i < 3; i++)
		{
            for (int j = 0; j < flashEffects.Length; j++)
            {
                flashEffects[j].SetFloat("_Intensity", 1f);
            }
			
		    yield return new WaitForSeconds(.1f);
			
            for (int j = 0; j < flashEffects.Length; j++)
            {
                flashEffects[j].SetFloat("_Intensity", 0);
            }
	        yield return new WaitForSeconds(.1f);
		}
		
		
		yield return new WaitForSeconds(.5f);
		
		flashPlaying = false;
	
	}
}

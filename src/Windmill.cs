/*
 * Spins the rotor 360 degrees around z every 4 seconds on a linear loop, starting it only if the
 * rotor has no iTween running.
 */
using UnityEngine;

public class Windmill : MonoBehaviour {

    public GameObject rotor;

	// Use this for initialization
	void Awake()
    {
        if (iTween.Count(rotor) < 1)
        {
            iTween.RotateAdd(rotor, iTween.Hash("z", 360, "easetype", iTween.EaseType.linear, "time", 4, "looptype", iTween.LoopType.loop));
        }
	}
}

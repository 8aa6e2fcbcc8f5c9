/*
 * Waits one second after Start, then destroys its object if destroyOnFinish is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundPrefab : MonoBehaviour {

	public bool destroyOnFinish;

	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(1f);
		if (destroyOnFinish)
			Destroy(gameObject);
	}
}

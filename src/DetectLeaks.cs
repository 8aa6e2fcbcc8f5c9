/*
 * Shows how many MeshRenderer objects exist in the scene in an on-screen box, recounted on every
 * OnGUI call. A coroutine can hide every renderer under the InGame object, including inactive
 * ones.
 */
using UnityEngine;
using System.Collections;

public class DetectLeaks : MonoBehaviour {
	
	public DetectLeaks()
	{
	}

	void OnGUI ()
	{
		GUI.Box(new Rect(0, 0, 200, 30), "Meshes on end of level: " + GameObject.FindObjectsOfType(typeof(MeshRenderer)).Length);
	}
	
	IEnumerator CheckForLeaks()
	{
		MeshRenderer[] startMeshes = (MeshRenderer[])GameObject.Find("InGame").GetComponentsInChildren(typeof(MeshRenderer), true);

		for (int i = 0; i < startMeshes.Length; i++)
		{
			MeshRenderer m = startMeshes[i];
			
			m.renderer.enabled = false;
		}

		yield break;	
	}
}

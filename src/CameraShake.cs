using System.Collections;
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	private bool shaking;
	
	// Sent by an exploding grenade: nudge the camera for a moment, then put it back
	void Shake()
	{
		if (!shaking)
			StartCoroutine(ShakeCamera());
	}
	
	IEnumerator ShakeCamera()
	{
		shaking = true;
		Vector3 startPos = transform.position;
		transform.position = startPos + new Vector3(5, 5, 0);
		yield return new WaitForSeconds(.1f);
		transform.position = startPos;
		shaking = false;
	}
}

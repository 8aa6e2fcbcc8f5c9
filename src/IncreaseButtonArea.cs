/*
 * Enlarges this object's BoxCollider three times, 0.1 s apart, by 20 units in x and y each step. A
 * 40×40 box ends at 100×100 after about 0.3 s, and z is left unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class IncreaseButtonArea : MonoBehaviour
{
	private float sizeIncrease = 20;
	private BoxCollider bc;	

	// Use this for initialization
	IEnumerator Start () 
	{
		if (gameObject.collider != null)
			bc = gameObject.GetComponent<BoxCollider>();
		
		for (int i = 0; i < 3; i++)
		{
			yield return new WaitForSeconds(.1f);
			bc.size = new Vector3(bc.size.x + sizeIncrease, bc.size.y + sizeIncrease, bc.size.z);	
		}
	}
}

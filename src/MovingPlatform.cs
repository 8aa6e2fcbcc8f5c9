/*
 * LevelSaveable subclass holding a second position and a travel time; its Startup and SetData
 * overrides are empty.
 */
using System.Collections;
using UnityEngine;

public class MovingPlatform : LevelSaveable
{
	public Transform position2;
	public float timeFromTo;

	public override void Startup()
	{
	}

	public override void SetData(Hashtable h)
	{
	}
}

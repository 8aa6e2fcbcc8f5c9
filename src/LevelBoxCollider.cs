using System.Collections;
using UnityEngine;

public class LevelBoxCollider : LevelSaveable
{
    public LevelBoxCollider()
    {
    }

	// get the JSON data from the spawner
    public override void SetData(Hashtable h)
    {
	}
}

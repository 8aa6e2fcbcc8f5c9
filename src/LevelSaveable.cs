using System.Collections;
using UnityEngine;

public class LevelSaveable : MonoBehaviour
{
    public LevelSaveable()
    {
    }

	// This is the base class for level objects, that must be created with JSON
	// data.  Classes like CameraPosition, BadGuySpawner have parameters saved to
	// a .txt JSON file by using this class
    public virtual void Startup()
    {
    }

    /// <summary>
    /// Level.LoadLevelFromJSON reaches this method by SendMessage with the level entry, and only
    /// when the saved bad guy count is not in use.
    /// </summary>
    public virtual void SetData(Hashtable h)
    {
    }
}

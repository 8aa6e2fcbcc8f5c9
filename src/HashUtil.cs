using System.Collections;

public class HashUtil
{
	// The table saved under a key of a level entry, null when there is none
	public static Hashtable GetHash(Hashtable h, string key)
	{
		return h[key] as Hashtable;
	}
}

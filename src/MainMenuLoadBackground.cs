using UnityEngine;

public class MainMenuLoadBackground : MonoBehaviour {
	
	public string smallBackground;
	public string largeBackground;
	// Use this for initialization
	void Awake () {
		gameObject.active = false;
		string prefabName = null;
		FreeOrPaid freeOrPaid = FindObjectOfType(typeof(FreeOrPaid)) as FreeOrPaid;
		bool isFree = freeOrPaid != null && freeOrPaid.isFree;
		
		#if UNITY_IPHONE && !UNITY_EDITOR
		string path = iPhoneSettings.generation.ToString();
        if (isFree)
			prefabName = "Background" + path + "Free";
		else
			prefabName = "Background" + path;
		#endif
		
		#if UNITY_ANDROID && !UNITY_EDITOR
		prefabName = "BackgroundAndroid";
		#endif
		
		#if UNITY_EDITOR
		
		int width = Screen.width;

		if (width == 640)
		{
			if (isFree)
				prefabName = "BackgroundIPhone4Free";
			else	
			    prefabName = "BackgroundIPhone4";
		}
		else
		if (width == 765)
		{
			if (isFree)
				prefabName = "BackgroundIPhone4Free";
			else	
			    prefabName = "BackgroundIPhone4";
		}
		else
		if (width == 960)
		{
			if (isFree)
				prefabName = "BackgroundIPhone4Free";
			else	
			    prefabName = "BackgroundIPhone4";
		}
		else
		if (width == 1136)
		{
			if (isFree)
				prefabName = "BackgroundIPhone5Free";
			else	
			    prefabName = "BackgroundIPhone5";
		}
		else
		if (width == 720)
		    prefabName = "BackgroundAndroid";
		else
			return;

		#endif
		
		GameObject backg = (GameObject)Resources.Load( prefabName, typeof( GameObject ) ) ;
		GameObject.Instantiate(backg);
	
		gameObject.active = true;
	}
}

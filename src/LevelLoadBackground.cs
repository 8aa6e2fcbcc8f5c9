using UnityEngine;

public class LevelLoadBackground : MonoBehaviour {
	
	private string prefabName;
	private GameObject backg;
	
	//Called to background and meshes that look different from number to number
	void Awake()
	{
		gameObject.active = false;
	
		#if UNITY_IPHONE && !UNITY_EDITOR
		string path = iPhoneSettings.generation.ToString();
		prefabName = "Background" + path;
		#endif

		#if UNITY_ANDROID && !UNITY_EDITOR
		prefabName = "BackgroundAndroid";
		#endif
		
		#if UNITY_EDITOR
		
		int width = Screen.width;
		
		if (width == 640)
			prefabName = "BackgroundIPhone4";
		else
		if (width == 960)
			prefabName = "BackgroundIPhone4";
		else
		if (width == 1136)
			prefabName = "BackgroundIPhone5";
		else
		if (width == 720)
		    prefabName = "BackgroundAndroid";
		else
			return;

		#endif
		
		backg = (GameObject)Resources.Load( prefabName, typeof( GameObject ) ) ;
		GameObject.Instantiate(backg);
		
		gameObject.active = true;
	}
}

using UnityEngine;


public class AdController : MonoBehaviour
{
    //Use this script to control the iPhone ad functionality.
	
	private static AdController instance;
	public static bool isLandscape = false;

	// Use this for initialization
	void Awake ()
	{
		#if UNITY_IPHONE && !UNITY_EDITOR
		instance = this;
		FreeOrPaid freeOrPaid = FindObjectOfType(typeof(FreeOrPaid)) as FreeOrPaid;
		if (freeOrPaid != null && freeOrPaid.isFree)
		    InitAds();
		#endif
	}

	//Make sure banner is always hidden and start off screen
    private static void InitAds()
    {
        #if UNITY_IPHONE && !UNITY_EDITOR
        iAdController.PlaceBannerHorizontal(new Vector2(0, Screen.height), iAdController.Orientation.Landscape);
        iAdController.HideBanner(iAdController.Orientation.Portrait);
        iAdController.HideBanner(iAdController.Orientation.Landscape);	
        #endif
    }
	
	//Turn the ad on.
	public static void ShowAd()
    {
		#if UNITY_IPHONE && !UNITY_EDITOR
			iAdController.ShowBanner(iAd.iAdPosition.top, iAd.iAdSize.iPhoneLandscape);
		#endif
    }
	
	// Turn the ad off
	public static void HideAd ()
	{
		// Move ad banner off screen, lasdscape or portrait, whichever might be showing
		#if UNITY_IPHONE && !UNITY_EDITOR

		    #if !UNITY_3_5
				// For Unity iphone Pro 4.0
		        
		        iAdController.HideBanner(iAdController.Orientation.Portrait);    
		        iAdController.HideBanner(iAdController.Orientation.Landscape);
		    #else
				// For Unity iphone 3.5
		        
		        iAdController.PlaceBannerHorizontal(new Vector2(0, Screen.height), iAdController.Orientation.Portrait);
		        iAdController.PlaceBannerHorizontal(new Vector2(0, Screen.height), iAdController.Orientation.Landscape);
		    #endif
		#endif
		
	}

	// Update is called once per frame 
	void Update ()
	{

	}
}

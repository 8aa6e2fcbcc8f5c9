// Stand-in for the iAd plugin (Apple's ad banners): no ad service stands behind it; it keeps where
// each banner is placed and whether it shows.
using System.Collections.Generic;
using UnityEngine;

public static class iAdController
{
	public enum Orientation { Portrait, Landscape }

	public static readonly Dictionary<Orientation, Vector2> placed = new Dictionary<Orientation, Vector2>();
	public static readonly Dictionary<Orientation, bool> visible = new Dictionary<Orientation, bool>();
	public static iAd.iAdPosition shownAt;

	public static void PlaceBannerHorizontal(Vector2 position, Orientation orientation) { placed[orientation] = position; }
	public static void HideBanner(Orientation orientation) { visible[orientation] = false; }

	public static void ShowBanner(iAd.iAdPosition position, iAd.iAdSize size)
	{
		visible[size == iAd.iAdSize.iPhoneLandscape ? Orientation.Landscape : Orientation.Portrait] = true;
		shownAt = position;
	}
}

public class iAd
{
	public enum iAdPosition { top, bottom }
	public enum iAdSize { iPhonePortrait, iPhoneLandscape }
}

// Stand-in for the game's ad service, which is not rebuilt: each call prints one line that names it
// and shows no ad. Nothing goes to the network.
using UnityEngine;

public static class AdsManager
{
	public static void ShowBanner ()
	{
		Debug.Log ("AdsManager.ShowBanner");
	}

	public static void HideBanner ()
	{
		Debug.Log ("AdsManager.HideBanner");
	}

	public static void showUnityAdmobHeyzapp ()
	{
		Debug.Log ("AdsManager.showUnityAdmobHeyzapp");
	}

	public static void ShowHeyzappUnityAdmob ()
	{
		Debug.Log ("AdsManager.ShowHeyzappUnityAdmob");
	}

	public static void ShowAdmobInterstitial ()
	{
		Debug.Log ("AdsManager.ShowAdmobInterstitial");
	}
}

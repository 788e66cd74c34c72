// Stand-in for the ad and store-link service (AdInitializer, AdMediator): the service is not rebuilt;
// each call logs its own name and shows nothing.
using UnityEngine;

public static class AdInitializer
{
	public static void MoreAppsButtonPress() { Debug.Log("MoreAppsButtonPress"); }
	public static void RateUsButtonPress() { Debug.Log("RateUsButtonPress"); }
	public static void FBButtonClick() { Debug.Log("FBButtonClick"); }
	public static void TwitterButtonClick() { Debug.Log("TwitterButtonClick"); }
	public static void GPlusButtonClick() { Debug.Log("GPlusButtonClick"); }
	public static void ShowGameCompleteScreenAdd() { Debug.Log("ShowGameCompleteScreenAdd"); }
	public static void ShowGameFaillScreenAdd() { Debug.Log("ShowGameFaillScreenAdd"); }
}

public static class AdMediator
{
	public static void showInterstitial() { Debug.Log("showInterstitial"); }
}

/*
 * Holds store, analytics and ad identifiers as static strings. RATE_US joins a store prefix with
 * the package name.
 */
using UnityEngine;

public static class GameConstants {
	
	public static string RATE_US = "market://details?id=" + "com.sampleapps.runpandarun3d";
	public static string MORE_APP = "" ;
	
	public static string FLURRY_API_KEY = "YOUR_FLURRY_API_KEY";
	
	public static string ADMOB_BANNER_ID = "YOUR_ADMOB_BANNER_ID";
	public static string ADMOB_INTERSETITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
}

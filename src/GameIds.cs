/*
 * Holds the ad network identifiers. The Chartboost app ids and signatures are per-platform
 * compile-time constants, while the AdMob and Unity Ads ids are static fields that can be
 * reassigned at run time.
 */
using UnityEngine;

public class GameIds : MonoBehaviour {

	public const string ChartboostAppIdAndroid = "YOUR_CHARTBOOST_APP_ID_ANDROID";	
	public const string ChartboostAppSignatureAndroid = "YOUR_CHARTBOOST_APP_SIGNATURE_ANDROID";
	public const string ChartboostAppIdIOS = "YOUR_CHARTBOOST_APP_ID_IOS";
	public const string ChartboostAppSignatureIOS = "YOUR_CHARTBOOST_APP_SIGNATURE_IOS";
	
	public static string admobBannerId = "YOUR_ADMOB_BANNER_ID";
	public static string admobInterstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";

	public static string unityId = "YOUR_UNITY_ADS_GAME_ID";
}

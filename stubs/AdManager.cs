// Stand-in for the ad service, which shows interstitials from the networks whose ids GameIds
// holds. No ad is shown: a request is written out.
using System;

public class AdManager
{
	public static AdManager instence = new AdManager();

	public void ShowInterstitial()
	{
		Console.WriteLine("ShowInterstitial " + GameIds.admobInterstitialId);
	}
}

// Stand-in for the ConsoliAds ad mediation plug-in and for the Google Mobile Ads types that
// src/GoogleMobileAds names: no ad service runs here, and each ad call prints one line.
using System;

public class ConsoliAds
{
	public static ConsoliAds Instance { get; } = new ConsoliAds();

	public void ShowAd(int sceneIndex) { Console.WriteLine("ConsoliAds ShowAd " + sceneIndex); }
	public void showAdmobBanner() { Console.WriteLine("ConsoliAds showAdmobBanner"); }
	public void hideAdmobBanner() { Console.WriteLine("ConsoliAds hideAdmobBanner"); }
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize { }

	public enum AdPosition { Top, Bottom }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}

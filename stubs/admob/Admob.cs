// Stand-in for the AdMob Unity plugin (namespace admob), an ad service that can't be had here.
// It shows no ad and reaches no network: it prints one line for each banner and interstitial shown.
using System;

namespace admob
{
	public enum AdSize
	{
		Banner,
		MediumRectangle,
	}

	public enum AdPosition
	{
		TOP_CENTER,
		BOTTOM_CENTER,
	}

	public class Admob
	{
		static Admob instance;
		bool interstitialLoaded;

		public static Admob Instance()
		{
			return instance ??= new Admob();
		}

		public void initAdmob(string bannerId, string interstitialId)
		{
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			Console.WriteLine("[admob] banner shown: " + size + " at " + position + ", margin " + marginY + ", " + instanceName);
		}

		public void loadInterstitial()
		{
			// Ready at once; the real plugin first loads the ad over the network.
			interstitialLoaded = true;
		}

		// True from a loadInterstitial to the next showInterstitial.
		public bool isInterstitialReady()
		{
			return interstitialLoaded;
		}

		// Shows only a loaded interstitial.
		public void showInterstitial()
		{
			if (interstitialLoaded)
			{
				interstitialLoaded = false;
				Console.WriteLine("[admob] interstitial shown");
			}
		}
	}
}

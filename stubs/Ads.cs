// Stand-ins for the ad SDKs (admob, Heyzap, AppLovin): no network and no ad; they record what the
// game asked for. Heyzap has no ad available unless a test sets it.
using System.Collections.Generic;

namespace admob
{
	public enum AdPosition { TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER }

	public class AdSize
	{
		public readonly int width, height;

		public AdSize(int width, int height) { this.width = width; this.height = height; }

		public override string ToString() => width + "x" + height;
	}

	public class Admob
	{
		internal static Admob instance = new Admob();
		/// <summary>The native banners showing, by name.</summary>
		public readonly Dictionary<string, (AdSize size, AdPosition position)> banners = new Dictionary<string, (AdSize, AdPosition)>();
		public string interstitialUnitId;
		public bool interstitialLoaded;
		public int interstitialsShown;

		public static Admob Instance() => instance;

		public void initAdmob(string bannerUnitId, string interstitialUnitId) { this.interstitialUnitId = interstitialUnitId; }

		public void loadInterstitial() { interstitialLoaded = true; }

		/// <summary>Shows the loaded interstitial, if one is.</summary>
		public void showInterstitial()
		{
			if (interstitialLoaded) {
				interstitialsShown++;
				interstitialLoaded = false;
			}
		}

		public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string unitId, string name) { banners[name] = (size, position); }

		public void removeNativeBanner(string name) { banners.Remove(name); }
	}
}

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static bool available;
		public static int shown;

		public static bool isAvailable() => available;

		public static void show() { shown++; }
	}
}

public static class AppLovin
{
	public static int shown;

	public static void ShowInterstitial() { shown++; }
}

// Stand-in for the ad and analytics SDK: it shows no ads and sends nothing; each call prints one line
// saying what was asked.
using System;

namespace PelderixAdSdk {
	public static class MelrovikAds {
		public static void logScreen (string text) {
			Console.WriteLine ("[ads] screen logged: " + text);
		}
		public static void destroyBanners () {
			Console.WriteLine ("[ads] banners destroyed");
		}
		public static void getInterestitial (string placement) {
			Console.WriteLine ("[ads] interstitial asked for: " + placement);
		}
	}
}

// Stand-in for the Chartboost ad service: no ads are fetched or shown. A cache makes an ad ready at
// once; a show uses it up and says so, or says that none was ready.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		internal static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static void cacheInterstitial(CBLocation location) { cached.Add(location); }

		public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine(cached.Remove(location) ? "ad: interstitial shown at " + location : "ad: no interstitial ready at " + location);
		}
	}
}

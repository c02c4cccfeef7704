// Stand-in for the Chartboost SDK (ChartboostSDK): a cache fills at once, a show prints what it
// shows, and has* is true only for what was cached and not yet shown.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		internal static readonly HashSet<string> cached = new HashSet<string>();

		public static bool hasInterstitial(CBLocation location)
		{
			return cached.Contains("interstitial " + location);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add("interstitial " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			cached.Remove("interstitial " + location);
			Console.WriteLine("[ads] chartboost interstitial " + location);
		}

		public static void showRewardedVideo(CBLocation location)
		{
			Console.WriteLine("[ads] chartboost rewarded video " + location);
		}

		/// <summary>
		/// Nothing caches more apps here, so this stays false.
		/// </summary>
		public static bool hasMoreApps(CBLocation location)
		{
			return cached.Contains("more apps " + location);
		}

		public static void showMoreApps(CBLocation location)
		{
			Console.WriteLine("[ads] chartboost more apps " + location);
		}
	}
}

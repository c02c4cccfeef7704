// Stand-in for the AdMob SDK (GoogleMobileAds.Api): a plain service that fills every request on
// the next frame, as the real SDK answers later, and prints what it shows.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition
	{
		Bottom
	}

	/// <summary>
	/// Shows itself once loaded, as a banner does.
	/// </summary>
	public class BannerView
	{
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Engine.NextFrame(Show);
		}

		public void Show()
		{
			Console.WriteLine("[ads] admob banner " + adUnitId);
		}

		public void Hide()
		{
			Console.WriteLine("[ads] admob banner hidden " + adUnitId);
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Engine.NextFrame(() =>
			{
				loaded = true;
				if (OnAdLoaded != null)
				{
					OnAdLoaded(this, EventArgs.Empty);
				}
			});
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		/// <summary>
		/// Uses the ad up: it must be loaded again before the next show.
		/// </summary>
		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			loaded = false;
			Console.WriteLine("[ads] admob interstitial " + adUnitId);
		}
	}

	public class RewardBasedVideoAd
	{
		internal static RewardBasedVideoAd instance;
		string adUnitId;
		bool loaded;
		public event EventHandler<EventArgs> OnAdClosed;

		public static RewardBasedVideoAd Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new RewardBasedVideoAd();
				}
				return instance;
			}
		}

		public void LoadAd(AdRequest request, string adUnitId)
		{
			this.adUnitId = adUnitId;
			Engine.NextFrame(() => loaded = true);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		/// <summary>
		/// Plays the video to its end, then raises OnAdClosed.
		/// </summary>
		public void Show()
		{
			if (!loaded)
			{
				return;
			}
			loaded = false;
			Console.WriteLine("[ads] admob reward " + adUnitId);
			if (OnAdClosed != null)
			{
				OnAdClosed(this, EventArgs.Empty);
			}
		}
	}
}

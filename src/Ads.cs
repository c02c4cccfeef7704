/*
 * Drives every ad this game shows: a bottom banner, AdMob interstitials, an AdMob rewarded video,
 * and Chartboost and Unity Ads as fallbacks. Start stores the component in the static ads field,
 * creates the banner and begins loading the first interstitial and the rewarded video. AdMob
 * interstitials rotate through three static slots, so one can load while another is shown. The
 * selectors pick a network at random, except that the first ad always goes to AdMob, and the
 * static counters and flags are shared by every caller.
 */
using UnityEngine;
using System;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour {

	public const string BANNERID = "YOUR_ADMOB_BANNER_ID";
	public const string INTERSID = "YOUR_ADMOB_INTERSTITIAL_ID";

	/// <summary>
	/// Set in Start, so any static caller must run after this component has started.
	/// </summary>
	public static Ads ads;
	public static bool HasPlayedGame = false;
	public static bool LoadingAdsShowed = false;

	public RewardBasedVideoAd rewardBasedVideo;

	public static BannerView _bannerView;
	private static InterstitialAd interstitial;
	private static InterstitialAd interstitial2;
	private static InterstitialAd interstitial0;
	public static int showAdsCount = 0;


	static public bool bFirst = true;

	void Start()
	{
		// Set before the loads below so that their callbacks can reach the instance.
		ads = this;
        this.showAdmob();
        this.loadAdMobInterstitial();
        this.loadAdMobRewardVideo();
    }

    public void loadAdMobRewardVideo()
	{
		// The rewarded ad is a single shared instance, so each call to this method adds one more
		// close handler to it.
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
		AdRequest request = new AdRequest.Builder().Build();
		this.rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
	}

	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		// The 5000 coins are added on every close, and then the store UI (scene 0) or the play UI
		// is refreshed.
		PlayerRManager.player.setCoins(PlayerRManager.player.coins + 5000, false);
		if (Application.loadedLevel == 0)
		{
			ShowMessage.msg.showMsg("Get 5000 Coins!"); //5,000 Coins
			Store.storeScript.UpdateStore();
		}
		else
		{
			ShowMessage.msg.showMsg("Get 5000 Coins!"); //5,000 Coins
			PlayUI.playUIScript.updatePlayData();
		}

		// Starts loading the next video so that ShowAdMobRewardVideo can succeed again.
		AdRequest request = new AdRequest.Builder().Build();
		this.rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
	}

	/// <summary>
	/// Returns false without showing anything or starting a load when no video is ready.
	/// </summary>
	public bool ShowAdMobRewardVideo()
	{
		if (rewardBasedVideo.IsLoaded())
		{
			Debug.Log("ShowAdMobRewardVideoShowAdMobRewardVideoShowAdMobRewardVideo");
			rewardBasedVideo.Show();
			return true;
		}
		else
		{
			return false;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	public void showAdmob()
	{
		// Any exception from banner creation is ignored, so _bannerView may stay null and
		// displayAdmob/hideAdmob would then fail.
		try
        {
            _bannerView = new BannerView(BANNERID, AdSize.Banner, AdPosition.Bottom);
            AdRequest request = new AdRequest.Builder().Build();
            _bannerView.LoadAd(request);
        }
        catch (Exception)
        {
        }
    }
	
	public void loadAdMobInterstitial()
	{
		interstitial = new InterstitialAd(INTERSID);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		// Only this primary slot reports its load, through HandleInterstitialLoaded2.
		interstitial.OnAdLoaded += this.HandleInterstitialLoaded2;
	}

	public void loadAdMobInterstitial2()
	{
		interstitial2 = new InterstitialAd(INTERSID);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial2.LoadAd(request);
	}

	/// <summary>
	/// Reads interstitial without a null check, so loadAdMobInterstitial must already have run, as
	/// Start does.
	/// </summary>
	private bool CheckInterstitialLoaded()
	{
		if (interstitial.IsLoaded())
		{
			return true;
		}
		if (interstitial2 != null && interstitial2.IsLoaded())
		{
			return true;
		}
		if (interstitial0 != null && interstitial0.IsLoaded())
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Slots are tried in order. Showing the primary slot refills slot 2, and showing slot 2 or
	/// slot 0 refills the primary slot, so a loaded ad is usually waiting.
	/// </summary>
	public void showAdMobInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			loadAdMobInterstitial2();
			return;
		}
		if (interstitial2 != null && interstitial2.IsLoaded())
		{
			interstitial2.Show();
			loadAdMobInterstitial();
			return;
		}
		if (interstitial0 != null && interstitial0.IsLoaded())
		{
			interstitial0.Show();
			loadAdMobInterstitial();
			return;
		}

		// No AdMob ad is ready, so this falls back to Chartboost, then to Unity Ads, and always
		// starts a new load in slot 0 for next time.
		if (Chartboost.hasInterstitial(CBLocation.Default))
		{
				Chartboost.showInterstitial(CBLocation.Default);
				rV = 0;
		}
		else
		{
			UnityAds.unityads.ShowAds();
		}
		Chartboost.cacheInterstitial(CBLocation.Default);

		interstitial0 = new InterstitialAd(INTERSID);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial0.LoadAd(request);
	}

	public void HandleInterstitialLoaded2(object sender, EventArgs args)
	{
		// Only the first load hides the loading screen and counts as a shown ad. After that,
		// showAllAds no longer forces AdMob.
		if (bFirst)
		{
			bFirst = false;
			showAdsCount++;
			Loading.loadScript.HideLoadingDeleay();
		}
	}

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
	}

	static public int rV = -1;

	public void showAllAds()
	{
		// Range(0, 2) with int arguments returns 0 or 1, so the default case only runs through
		// ShowAllAdsByIndex with another index.
		rV = UnityEngine.Random.Range(0, 2);
		
		if (showAdsCount == 0)
		{
			rV = 1;
		}
		
		switch (rV)
		{
			case 0:
				this.showChartboost();
				break;
			case 1:
				this.showAdMobInterstitial();
				break;
			default:
				this.showAdMobInterstitial();
				break;
		}
		showAdsCount++;
	}

	/// <summary>
	/// Uses the same choice as showAllAds but returns it without showing an ad or increasing
	/// showAdsCount.
	/// </summary>
	public int getShowAdsIndex()
	{
		rV = UnityEngine.Random.Range(0, 2);

		if (showAdsCount == 0)
		{
			rV = 1;
		}
		return rV;
	}

	public void ShowAllAdsByIndex(int index)
	{
		switch (index)
		{
			case 0:
				this.showChartboost();
				break;
			case 1:
				this.showAdMobInterstitial();
				break;
			default:
				this.showAdMobInterstitial();
				break;
		}
	}

	private static int show3Ads = -1;

	public void showChartboostTest()
	{
		// Picks a Chartboost rewarded video or a Chartboost interstitial with equal odds.
		int id = UnityEngine.Random.Range(0, 2);

		if (id == 1)
		{
			Chartboost.showRewardedVideo(CBLocation.Default);
		}
		else
		{
			Chartboost.showInterstitial(CBLocation.Default);
		}
	}

	public void showChartboost()
	{
		if (!CheckInterstitialLoaded())
		{
			loadAdMobInterstitial();
		}

		// When Chartboost has nothing cached, this switches to the AdMob path and records rV as 1.
		if (!Chartboost.hasInterstitial(CBLocation.Default))
		{
			rV = 1;
			this.showAdMobInterstitial( );
		}
		else
		{
			Chartboost.showInterstitial(CBLocation.Default);
		}
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	/// <summary>
	/// Returns false when no AdMob slot is ready, even though a Unity ad is then requested.
	/// </summary>
	public bool showAdMobInterstitialOnly( )
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			loadAdMobInterstitial2();
			return true;
		}
		if (interstitial2 != null && interstitial2.IsLoaded())
		{
			interstitial2.Show();
			loadAdMobInterstitial();
			return true;
		}
		if (interstitial0 != null && interstitial0.IsLoaded())
		{
			interstitial0.Show();
			loadAdMobInterstitial();
			return true;
		}

		interstitial0 = new InterstitialAd(INTERSID);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial0.LoadAd(request);
		UnityAds.unityads.ShowAds();
		return false;
	}

	/// <summary>
	/// Never falls back to another network: it returns true only if Chartboost showed an ad, but
	/// still re-caches Chartboost and keeps an AdMob load pending.
	/// </summary>
	public bool showChartboostOnly()
	{
		bool shown = false;
		if (!CheckInterstitialLoaded())
		{
			loadAdMobInterstitial();
		}

		if (Chartboost.hasInterstitial(CBLocation.Default))
		{
			Chartboost.showInterstitial(CBLocation.Default);
			shown = true;
		}
		Chartboost.cacheInterstitial(CBLocation.Default);

		return shown;
	}

	public void displayAdmob()
	{
		_bannerView.Show();
	}

	public void hideAdmob()
	{
		_bannerView.Hide();
	}
}

/// <summary>
/// Ad-network identifiers. Only admobRewardId is read in this file, and the interstitials use
/// INTERSID instead.
/// </summary>
public class AdsIds
{
	public const string admobBannerId = "YOUR_ADMOB_BANNER_ID";
	public const string admobFullId = "YOUR_ADMOB_INTERSTITIAL_ID";
	public const string admobRewardId = "YOUR_ADMOB_REWARDED_ID";

    //unity
    public const string unityId = "YOUR_UNITY_GAME_ID";

	//chartboost
	public const string chartboostAppId = "YOUR_CHARTBOOST_APP_ID";
	public const string chartboostAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";


	public const string game2 = "com.counter.terrorism.shoot.ray";
	public const string game1 = "com.gun.strike.shoot.war.ray";
}

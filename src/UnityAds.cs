using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour {
	public static UnityAds unityads;

	void Awake()
	{
		unityads = this;
		Advertisement.Initialize(AdsIds.unityId);
	}

	public void ShowAds()
	{
		if (Advertisement.IsReady("video"))
		{
			Advertisement.Show("video", new ShowOptions());
		}
	}

	/// <summary>
	/// A video watched to the end gives the same reward as AdMob's; when Unity has none ready,
	/// AdMob's reward video is tried.
	/// </summary>
	public void ShowRewordAds()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			Advertisement.Show("rewardedVideo", options);
		}
		else
		{
			Ads.ads.ShowAdMobRewardVideo();
		}
	}

	void HandleShowResult(ShowResult result)
	{
		if (result == ShowResult.Finished)
		{
			Ads.ads.HandleRewardBasedVideoClosed(this, System.EventArgs.Empty);
		}
	}
}

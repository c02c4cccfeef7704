/*
 * Checks the limits the menu jobs rest on: the loading timeout, refusals when coins are short or a
 * weapon is locked, the medkit floor, level paging, ad order and fallback, slider display and the
 * exit dialog's return state. Each test starts from Play.Launch or Play.Reload and compares with
 * values read before its clicks.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests
{
	static Store store
	{
		get { return Store.storeScript; }
	}

	[Fact]
	public void LoadingClosesAfterFiveSecondsWithoutAnInterstitial()
	{
		Play.Launch();
		// Without an interstitial the screen holds at 4.9 s and has closed by 5.1 s.
		Loading.loadScript.ShowLoading(true);
		Engine.Run(4.9f);
		Assert.Equal(GameState.LOADING, GameR.gameState);
		Engine.Run(0.2f);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Loading.loadScript.loadObj.activeSelf);
	}

	[Fact]
	public void ShortCoinsBuyNothing()
	{
		Play.Reload();
		PlayerRManager.player.setCoins(100, false);
		Play.Click("Weapon", "LW5", "UnlockButton");
		Assert.False(GameR.weaponManager.GetWeapon(4).active);
		Assert.Equal(100, PlayerRManager.player.coins);
		Assert.Equal(GameStringR.notEnoughCoins, ShowMessage.msg.label.text);
		Assert.True(ShowMessage.msg.label.gameObject.activeSelf);

		int medkits = GameR.propManager.getMedical().count;
		int level = PlayerRManager.player.deflevel;
		// At 100 coins, five Adds and BuyM still buy nothing, and neither does Upgrade.
		Play.Click("Defense", "Add", "Add", "Add", "Add", "Add", "BuyM", "Upgrade");
		Assert.Equal(medkits, GameR.propManager.getMedical().count);
		Assert.Equal(level, PlayerRManager.player.deflevel);
		Assert.Equal(100, PlayerRManager.player.coins);
	}

	[Fact]
	public void ClipsAreRefusedForALockedWeapon()
	{
		Play.Reload();
		Play.Click("Weapon", "LW6");
		Assert.False(store.buyClips.activeSelf);
		int coins = PlayerRManager.player.coins;
		int clips = GameR.weaponManager.GetWeapon(5).clips;
		// The buy-clips button is hidden for a locked weapon, so Play.Click would fail its
		// on-screen check. The handler is called with the name set by hand instead.
		BtnClick.btnname = "BuyClipsButton";
		store.WeaponBtnResponse();
		Assert.Equal(GameStringR.cantBuyBullet, ShowMessage.msg.label.text);
		Assert.Equal(clips, GameR.weaponManager.GetWeapon(5).clips);
		Assert.Equal(coins, PlayerRManager.player.coins);
	}

	[Fact]
	public void MedkitCountNeverGoesBelowOne()
	{
		Play.Reload();
		// Add makes two and two Reduces stop at one, which costs 20.
		Play.Click("Defense", "Add", "Reduce", "Reduce");
		Assert.Equal("1", store.medicalCount.text);
		Assert.Equal("20", store.medicalPrice.text);
	}

	[Fact]
	public void NextPageOffsetsLevelsAndLockedLevelsAreIgnored()
	{
		PlayerPrefs.SetInt("SniperModeLevel0", 10);
		Play.Reload();
		Play.Click("Map1", "Next", "Level2");
		Transform levels = LevelS.levelScript.level;
		// The second page starts at 9, so Level2 is 10 and Level3 is 11. With progress 10, Level3
		// is locked and the click leaves 10 picked.
		Assert.Equal("9", levels.FindChild("Level1").FindChild("Label").GetComponent<UILabel>().text);
		Assert.Equal("Mission1", levels.FindChild("Level2").GetComponent<UISprite>().spriteName);
		Play.Click("Level3");
		Assert.Equal("Mission3", levels.FindChild("Level3").GetComponent<UISprite>().spriteName);
		Assert.Equal("Mission1", levels.FindChild("Level2").GetComponent<UISprite>().spriteName);
		Play.Click("Play");
		Assert.Equal(10, GangsterManagerS.curSelectLevel);
	}

	[Fact]
	public void FirstAdOfTheRunIsAdMob()
	{
		Play.Reload();
		Ads.showAdsCount = 0;
		// With the count reset to 0, the first ad is AdMob, and both counters are then 1.
		Assert.Contains("[ads] admob interstitial", Play.Output(() => Ads.ads.showAllAds()));
		Assert.Equal(1, Ads.rV);
		Assert.Equal(1, Ads.showAdsCount);
	}

	[Fact]
	public void AdMobOnlyFallsBackToUnityWhenNothingIsLoaded()
	{
		Play.Reload();
		// The first call uses up the AdMob interstitial. No frame passes, so the second call finds
		// nothing loaded, returns false and shows a Unity video.
		Play.Output(() => Ads.ads.showAdMobInterstitialOnly());
		string output = Play.Output(() => Assert.False(Ads.ads.showAdMobInterstitialOnly()));
		Assert.Contains("[ads] unity video", output);
		Assert.DoesNotContain("admob", output);
	}

	[Fact]
	public void SettingsShowTheSavedValuesOnTheSliders()
	{
		Play.Reload();
		GameR.sensitivityValue = 1.6f;
		GameR.smoothSpeed = 0.4f;
		Play.Click("Set");
		// 1.6 and 0.4 map back to slider positions 0.7 and 0.1. The label keeps the unformatted
		// "1.6" until a slide.
		Assert.Equal(0.7f, store.sensitivity.value, 4);
		Assert.Equal(0.1f, store.smoothSpeedSlider.value, 4);
		Assert.Equal("1.6", store.sensitivityV.text);
	}

	[Fact]
	public void ExitDialogRestoresTheStateItFound()
	{
		Play.Reload();
		// Reload opens on the map, so closing the dialog must return there and not to the menu.
		Exit.exitScript.ShowExit(true, false);
		Assert.Equal(GameState.EXIT, GameR.gameState);
		Play.Click("Close");
		Assert.Equal(GameState.MAP, GameR.gameState);
	}
}

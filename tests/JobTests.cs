/*
 * Runs each job of the menu scene and the in-game buttons through the clicks and keys a player
 * would send, then checks game state, widget text and the console lines that the ad, audio, scene
 * and Android calls print. Play.Launch gives a first start with the loading screen, while
 * Play.Reload gives a later load that opens on the map store. Coins, progress and saved ints are
 * statics that last the whole run, so each test reads its starting values before clicking and
 * compares against them. Some tests also set static flags by hand before building the scene.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the menu scene, through the clicks the start sends.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Shorthand for the store script of the scene that was built last, read fresh on each use
	/// because every load replaces it.
	/// </summary>
	static Store store
	{
		get { return Store.storeScript; }
	}

	[Fact]
	public void StartShowsLoadingUntilTheFirstInterstitialThenTheMenuAndALaterLoadTheMapStore()
	{
		// These flags are set as in Play.Launch, but the scene is built and advanced in timed
		// steps so the loading state can be caught before it ends.
		Menu.bStarted = false;
		Ads.bFirst = true;
		MenuScene.Build();
		Engine.Run(0.3f);
		// After 0.3 s the loading screen still holds, and by 0.8 s the first interstitial has let
		// the menu through.
		Assert.Equal(GameState.LOADING, GameR.gameState);
		Engine.Run(0.5f);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.True(Menu.menuScript.menuObj.activeSelf);

		// A second load in the same run skips the loading screen and opens on the map store.
		MenuScene.Load();
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.True(store.map.activeSelf);
	}

	[Fact]
	public void MenuButtonsReachTheirScreensAndServices()
	{
		Play.Launch();
		string output = Play.Click("Rate", "Share", "Game1");
		Assert.Contains("[android] rateGame()", output);
		Assert.Contains("[android] ShareOther()", output);
		Assert.Contains("[android] OpenDownload(com.gun.strike.shoot.war.ray)", output);

		int coins = PlayerRManager.player.coins;
		Assert.Contains("[ads] unity rewardedVideo", Play.Click("FreeCoins"));
		// The FreeCoins reward is exactly 5000 coins, checked against the balance read just before
		// the click.
		Assert.Equal(coins + 5000, PlayerRManager.player.coins);

		Play.Click("More");
		Assert.Equal(GameState.EXIT, GameR.gameState);
		// More opens the exit dialog with its rate part hidden, while Exit shows an ad and the
		// exit part.
		Assert.False(Exit.exitScript.rate.activeSelf);
		Play.Click("Close");
		Assert.Contains("[ads] ", Play.Click("Exit"));
		Assert.True(Exit.exitScript.exit.activeSelf);
		Play.Click("Close");

		Play.Click("Set");
		Assert.Equal(GameState.SET, GameR.gameState);
		Play.Click("Back", "Play");
		Assert.Equal(GameState.MAP, GameR.gameState);
	}

	[Fact]
	public void KeyASlidesTheMenuIn()
	{
		Play.Launch();
		Transform top = MenuScene.root.transform.FindChild("Menu").FindChild("Top");
		// Top is moved 810 units off to the side so the slide can be seen; key A brings x back to
		// 0 and keeps y at 216.
		top.localPosition = new Vector3(810f, 216f, 0f);
		Play.Key(KeyCode.A);
		Assert.Equal(new Vector3(0f, 216f, 0f), top.localPosition);
	}

	[Fact]
	public void StoreTabsSwitchPanelsAndTheTopBarCallsOut()
	{
		// This is set before Reload so the store reads it while loading; ACHV then sends it as the
		// argument 12.
		PlayerPrefs.SetInt("SniperModeLevel3", 12);
		Play.Reload();
		Play.Click("Weapon");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.Equal("Weapon", store.labelName.text);
		Play.Click("Shop", "Defense", "Set");
		Assert.Equal(GameState.SET, GameR.gameState);
		Assert.True(store.set.activeSelf);
		Assert.False(store.defense.activeSelf);
		Play.Click("TabMap");
		Assert.Equal(GameState.MAP, GameR.gameState);

		string output = Play.Click("Rate", "Game1", "ACHV", "Task");
		Assert.Contains("[android] rateGame()", output);
		Assert.Contains("[android] OpenDownload(com.beach.head.shooting.wlt)", output);
		Assert.Contains("[android] ShowAchievementsRequested(12)", output);
		int coins = PlayerRManager.player.coins;
		Play.Click("FreeCoins");
		Assert.Equal(coins + 5000, PlayerRManager.player.coins);

		Play.Click("Back");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(store.storeObj.activeSelf);
	}

	[Fact]
	public void MapPanelShowsRanksAndOpensTheLevelPickerOfAMap()
	{
		PlayerPrefs.SetInt("SniperModeLevel1", 4);
		Play.Reload();
		Assert.Equal("4", store.rankScores[1].text);
		// The saved 4 for map index 1 appears on the second rank label, and Rank2 sends that score
		// with the rank number 2.
		Assert.Contains("[android] ShowLeaderboardsRequested(4, 2)", Play.Click("Rank2"));
		Play.Click("Map3");
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Assert.Equal("City", LevelS.levelScript.mapName.text);
		Assert.Equal("map3", LevelS.levelScript.map.spriteName);
	}

	[Fact]
	public void LevelPickerPlaysThePickedLevelOfTheMap()
	{
		// Progress 10 unlocks the picked Level3 on the first page, so Play starts level 3 and
		// loads map1.
		PlayerPrefs.SetInt("SniperModeLevel0", 10);
		Play.Reload();
		Play.Click("Map1", "Level3");
		// Mission1 is the sprite that marks the picked level.
		Assert.Equal("Mission1", LevelS.levelScript.level.FindChild("Level3").GetComponent<UISprite>().spriteName);
		string output = Play.Click("Play");
		Assert.Equal(3, GangsterManagerS.curSelectLevel);
		Assert.Contains("[scene] loading map1", output);
		Assert.Contains("[ads] ", output);
		Play.Click("Back");
		Assert.Equal(GameState.MAP, GameR.gameState);
	}

	[Fact]
	public void WeaponPanelUnlocksEquipsAndBuysClips()
	{
		Play.Reload();
		PlayerRManager.player.setCoins(5000, false);
		Play.Click("Weapon", "LW3");
		Assert.Equal("L96", store.wpName.text);
		Play.Click("UnlockButton");
		WeaponR weapon = GameR.weaponManager.GetWeapon(2);
		Assert.True(weapon.active);
		Assert.True(GameR.weaponManager.CheckCurGunEquiped(2));
		// Unlocking L96 cost 3000 of the 5000 coins, and the unlocked gun is equipped at once.
		Assert.Equal(2000, PlayerRManager.player.coins);

		Assert.Contains("[audio] equip", Play.Click("LW1", "EquipButton"));
		Assert.True(GameR.weaponManager.CheckCurGunEquiped(0));
		int clips = GameR.weaponManager.GetWeapon(0).clips;
		Assert.Contains("[audio] bullet", Play.Click("BuyClipsButton"));
		Assert.Equal(clips + 5, GameR.weaponManager.GetWeapon(0).clips);
		// Five clips cost 50 coins: 2000 minus 50 leaves 1950.
		Assert.Equal(1950, PlayerRManager.player.coins);
	}

	[Fact]
	public void ShopButtonsGiveTheVideoReward()
	{
		Play.Reload();
		Play.Click("Shop");
		int coins = PlayerRManager.player.coins;
		Assert.Contains("[ads] unity rewardedVideo", Play.Click("WatchAdButton"));
		Play.Click("CoinsButton");
		Assert.Equal(coins + 10000, PlayerRManager.player.coins);
		Assert.Equal("" + (coins + 10000), store.coins.text);
	}

	[Fact]
	public void DefensePanelBuysMedkitsAndUpgrades()
	{
		Play.Reload();
		PlayerRManager.player.setCoins(1000, false);
		int medkits = GameR.propManager.getMedical().count;
		int level = PlayerRManager.player.deflevel;
		Play.Click("Defense", "Add");
		// One press of Add makes two medkits at 20 each, which is 40, so 1000 coins fall to 960.
		Assert.Equal("40", store.medicalPrice.text);
		Play.Click("BuyM");
		Assert.Equal(medkits + 2, GameR.propManager.getMedical().count);
		Assert.Equal(960, PlayerRManager.player.coins);
		Play.Click("Upgrade");
		Assert.Equal(level + 1, PlayerRManager.player.deflevel);
		// The upgrade cost is read from needCoinsUpgrade for the new level, so this test does not
		// depend on any price table.
		Assert.Equal(960 - NumericalZombieModeManager.needCoinsUpgrade(level + 1), PlayerRManager.player.coins);
		Assert.Equal("Defense:" + (level + 1), store.defensePoint.text);
	}

	[Fact]
	public void SettingsSlidersSetSensitivityAndSmoothing()
	{
		Play.Reload();
		Play.Click("Set");
		Assert.True(MenuScene.Slide("sensitivity", 0.6f));
		Assert.True(MenuScene.Slide("smooth", 0.9f));
		// The slider pairs asserted here and in RuleTests all fit value = 2 × slider + 0.2. For
		// example, 0.6 gives 1.4 and 0.9 gives 2.0, checked to four decimal places.
		Assert.Equal(1.4f, GameR.sensitivityValue, 4);
		Assert.Equal(2.0f, GameR.smoothSpeed, 4);
		// After a slide the label shows two decimals.
		Assert.Equal("1.40", store.sensitivityV.text);
	}

	[Fact]
	public void ExitDialogCallsOutClosesAndQuits()
	{
		Play.Launch();
		Play.Click("Exit");
		string output = Play.Click("Rate", "Game1", "Game2");
		Assert.Contains("[android] rateGame()", output);
		Assert.Contains("[android] OpenDownload(com.gun.strike.shoot.war.ray)", output);
		Assert.Contains("[android] OpenDownload(com.counter.terrorism.shoot.ray)", output);
		Play.Click("Close");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Exit.exitScript.exitObj.activeSelf);
		// A second Exit inside the open dialog quits the app.
		Assert.Contains("[app] quit", Play.Click("Exit", "Exit"));
	}

	[Fact]
	public void EscapeIsExitInTheMenuAndBackInTheStoreAndLevelPicker()
	{
		Play.Launch();
		Play.Key(KeyCode.Escape);
		Assert.Equal(GameState.EXIT, GameR.gameState);
		// Close ends the exit dialog, Play goes to the map and Map1 opens the level picker. Each
		// Escape then steps back one screen.
		Play.Click("Close", "Play", "Map1");
		Play.Key(KeyCode.Escape);
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.False(LevelS.levelScript.levelObj.activeSelf);
		Play.Key(KeyCode.Escape);
		Assert.Equal(GameState.MENU, GameR.gameState);
	}

	[Fact]
	public void AdsShowABannerRotateInterstitialsAndRewardTheVideo()
	{
		Play.Reload();
		Assert.Contains("[ads] admob banner", Play.Output(() => Ads.ads.displayAdmob()));
		Assert.Contains("[ads] admob interstitial", Play.Output(() => Ads.ads.ShowAllAdsByIndex(0)));
		Assert.Equal(1, Ads.rV);
		Assert.Contains("[ads] chartboost interstitial", Play.Output(() => Ads.ads.ShowAllAdsByIndex(0)));
		// The interstitial shown above was used up by its Show, and one frame lets a next-frame
		// load complete before the AdMob-only call is asserted to succeed.
		Engine.Frame();
		Assert.Contains("[ads] admob interstitial", Play.Output(() => Assert.True(Ads.ads.showAdMobInterstitialOnly())));

		int coins = PlayerRManager.player.coins;
		Assert.Contains("[ads] admob reward", Play.Output(() => Assert.True(Ads.ads.ShowAdMobRewardVideo())));
		Assert.Equal(coins + 5000, PlayerRManager.player.coins);
	}

	[Fact]
	public void GameplayHandlersAnswerTheirButtons()
	{
		// Starts scene 1 instead of the menu scene and wires only the widgets that these handlers
		// touch.
		Engine.NewScene(1);
		GameObject hud = new GameObject("Hud");
		PlayUI play = hud.AddComponent<PlayUI>();
		play.coins = hud.AddComponent<UILabel>();
		play.pauseObj = new GameObject("PausePanel");
		play.pauseObj.SetActive(false);
		hud.AddComponent<PauseUI>().pauseObj = play.pauseObj;
		hud.AddComponent<OverUI>();
		hud.AddComponent<PlayRateFps1>();
		GameSoundResPlayR sound = hud.AddComponent<GameSoundResPlayR>();
		sound.audioSource = hud.AddComponent<AudioSource>();
		// The clip name is what the click sound prints, so "[audio] shot" proves that a button
		// played it.
		sound.clickClip = new AudioClip { name = "shot" };

		GameR.SetGameState(GameState.GAMEPLAY);
		Assert.Contains("[audio] shot", Press("Pause"));
		Assert.Equal(GameState.PAUSE, GameR.gameState);
		Assert.True(play.pauseObj.activeSelf);
		Press("Resume");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.False(play.pauseObj.activeSelf);
		GameR.SetGameState(GameState.PAUSE);
		Assert.Contains("[scene] loading 0", Press("Home"));

		GameR.SetGameState(GameState.QGAMEOVER);
		Assert.Contains("[scene] loading map" + GameR.mapManager.curMapIndex, Press("Restart"));
		Assert.Contains("[scene] loading 0", Press("Home"));
		GameR.SetGameState(GameState.RATE);
		Assert.Contains("[android] rateGame()", Press("Rate"));
		Press("Close");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);

		play.updatePlayData();
		Assert.Equal("" + PlayerRManager.player.coins, play.coins.text);
	}

	/// <summary>
	/// A click on a button that carries its own BtnClick, as NGUI sends it.
	/// </summary>
	static string Press(string button)
	{
		// Each press builds a new object named after the button, with its own BtnClick, and calls
		// OnClick directly. No scene lookup is involved.
		return Play.Output(() => new GameObject(button).AddComponent<BtnClick>().OnClick());
	}

	[Fact]
	public void MinimapFitsTheScreenAndPanelsPopIn()
	{
		Play.Launch();
		// Output only silences the print. Click is used without Settle so the dialog can be caught
		// mid-animation, scaled below one.
		Play.Output(() => MenuScene.Click("Exit"));
		Transform dialog = Exit.exitScript.exitObj.transform;
		Assert.True(dialog.localScale.x < 1f || dialog.localScale.y < 1f);
		MenuScene.Settle();
		Assert.Equal(Vector3.one, dialog.localScale);
		Assert.Equal(1f, dialog.GetComponent<UIPanel>().alpha);

		GameObject minMap = new GameObject("MinMap");
		minMap.SetActive(false);
		AdjustMinMap adjust = minMap.AddComponent<AdjustMinMap>();
		adjust.rect = minMap.AddComponent<RectTransform>();
		// The height is fixed because the 427.5 square is asserted for a 1080-pixel screen and an
		// earlier test may change it.
		Screen.height = 1080;
		// The component was added while its object was inactive so rect could be set first. The
		// sizes are checked right after this activation.
		minMap.SetActive(true);
		Assert.Equal(427.5f, adjust.rect.sizeDelta.x);
		Assert.Equal(427.5f, adjust.rect.sizeDelta.y);
		Assert.Same(minMap, AdjustMinMap.minMap);
	}

	[Fact]
	public void OnlyMultiplayerCanTakeTheMasterRoleAway()
	{
		vp_Gameplay.isMaster = false;
		// Without multiplayer, the assignment of false is ignored.
		Assert.True(vp_Gameplay.isMaster);
		vp_Gameplay.isMultiplayer = true;
		vp_Gameplay.isMaster = false;
		Assert.False(vp_Gameplay.isMaster);
		// Both statics are put back because later tests in the run see them.
		vp_Gameplay.isMaster = true;
		vp_Gameplay.isMultiplayer = false;
	}
}

/*
 * Runs the store screen: tab buttons, six sliding panels (map, weapon, shop, defense, settings,
 * level), purchases and the start of a game. Handlers read the clicked name from BtnClick.btnname
 * and call a Show method that hides active panels, switches GameR.gameState, starts the panel's
 * show animation and fills its labels. Each show or hide coroutine polls UIManager completion
 * flags every frame, clears its own flag once the others are set, and starts Move, which slides
 * the object and sets the flag back on arrival. Purchases go through Shop.Buy, then UpdateStore
 * refreshes the coin and medical labels.
 */
using System;
using System.Collections;
using UnityEngine;

public class Store : MonoBehaviour
{
	/// <summary>
	/// Assigned at the end of Awake so other scripts can reach the store instance.
	/// </summary>
	public static Store storeScript;
	public UILabel labelName;
	public GameObject storeObj;
	public GameObject map;
	public GameObject weapon;
	public GameObject shop;
	public GameObject defense;
	public GameObject set;
	public UILabel medical;
	public UILabel coins;
	public GameObject loading;
	public UILabel[] rankScores;
	public UISprite[] wps;
	public UILabel force;
	public UILabel frate;
	public UILabel reload;
	public UILabel clips;
	public UILabel capacity;
	public UILabel wpName;
	public UILabel wpPrice;
	public UILabel clipPrice;
	public GameObject equipBtn;
	public GameObject equip;
	public GameObject buyClips;
	public UISprite selectedWp;
	public UILabel medicalCount;
	public UILabel medicalPrice;
	public UILabel defensePoint;
	public UILabel inputCoins;
	public UILabel updateToNeed;
	public GameObject watchAds;
	public UISlider sensitivity;
	public UILabel sensitivityV;
	public UISlider smoothSpeedSlider;
	public UILabel smoothSpeedLabel;
	/// <summary>
	/// Zero-based index of the weapon shown in the weapon panel; LW buttons are numbered from 1, so
	/// LW3 selects index 2.
	/// </summary>
	private int curSWp;
	public Transform selectWpBg;
	/// <summary>
	/// Scene name used by loadScene; it is overwritten with map plus the current map index before
	/// each load.
	/// </summary>
	public static string LScene = "map";
	public GameObject topObj;
	public GameObject ACHVObj;
	public GameObject weaObj;
	public GameObject shopObj;
	public GameObject mapObj;
	public GameObject setObj;
	public GameObject playObj;
	public GameObject weaponLeftObj;
	public GameObject weaponRightObj;

	/// <summary>
	/// StoreInit parks the store buttons at their hidden positions, then the panels are placed off
	/// screen where their first slides begin; the settings panel starts above the screen at y 400,
	/// while later hides return it to x 700 on the right.
	/// </summary>
	private void Awake()
	{
		StoreInit();
		weaponLeftObj.transform.localPosition = new Vector3(-450f, 0f, 0f);
		weaponRightObj.transform.localPosition = new Vector3(450f, 0f, 0f);
		shop.transform.localPosition = new Vector3(700f, 0f, 0f);
		defense.transform.localPosition = new Vector3(750f, 0f, 0f);
		set.transform.localPosition = new Vector3(0f, 400f, 0f);
		Store.storeScript = this;
	}

	/// <summary>
	/// Maps the Escape key onto the same handlers as a tap: Exit from the main menu, Back from any
	/// store tab or the level list. Other states ignore it.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			switch (GameR.gameState)
			{
			case GameState.MENU:
				BtnClick.btnname = "Exit";
				Menu.menuScript.MenuBtnResponse();
				break;
			case GameState.SHOP:
			case GameState.SET:
			case GameState.MAP:
			case GameState.WEAPON:
			case GameState.DEFENSE:
				BtnClick.btnname = "Back";
				this.StoreBtnResponse();
				break;
			case GameState.LEVEL:
				BtnClick.btnname = "Back";
				LevelS.levelScript.LevelBtnResponse();
				break;
			}
		}
	}

	public void UpdateStore()
	{
		// Refreshes the two header labels from the medical item count and the player's coin total;
		// the purchase handlers call it so the coin label follows Shop.Buy.
		this.medical.text = string.Empty + GameR.propManager.getMedical().getCount();
		this.coins.text = string.Empty + PlayerRManager.player.coins;
	}

	/// <summary>
	/// With bShow true it opens a tab, but asking for the tab that is already current returns
	/// early, so neither the tab's slide nor storeShowPlay runs again. With bShow false it starts
	/// hide animations for every active tab, and only when the target is MENU does it also slide
	/// the store buttons away and bring back the main menu.
	/// </summary>
	public void ShowStore(bool bShow, GameState gameState)
	{
		if (bShow)
		{
			this.UpdateStore();
			switch (gameState)
			{
			case GameState.MAP:
				if (GameR.gameState == GameState.MAP)
				{
					return;
				}
				this.ShowMap(true);
				this.labelName.text = "Map";
				break;
			case GameState.WEAPON:
				if (GameR.gameState == GameState.WEAPON)
				{
					return;
				}
				this.ShowWeapon(true);
				this.labelName.text = "Weapon";
				break;
			case GameState.SHOP:
				if (GameR.gameState == GameState.SHOP)
				{
					return;
				}
				this.ShowShop(true);
				this.labelName.text = "Shop";
				break;
			case GameState.DEFENSE:
				if (GameR.gameState == GameState.DEFENSE)
				{
					return;
				}
				this.ShowDefense(true);
				this.labelName.text = "Defense";
				break;
			case GameState.SET:
				if (GameR.gameState == GameState.SET)
				{
					return;
				}
				this.ShowSet(true);
				this.labelName.text = "Set";
				break;
			}
			// Plays the slide-in of the store buttons after the tab has been switched.
			this.storeShowPlay();
			return;
		}
		if (this.weapon.activeSelf)
		{
			this.weaponHidePlay();
		}
		if (this.map.activeSelf)
		{
			this.mapHidePlay();
		}
		if (this.shop.activeSelf)
		{
			this.shopHidePlay();
		}
		if (this.defense.activeSelf)
		{
			this.defenseHidePlay();
		}
		if (this.set.activeSelf)
		{
			this.setHidePlay();
		}
		if (gameState == GameState.MENU)
		{
			this.storeHidePlay();
			Menu.menuScript.ShowMenu(true);
		}
	}

	/// <summary>
	/// Handles store-level buttons by the static clicked name; returns true only for the five tab
	/// switches and false for everything else, including unknown names.
	/// </summary>
	public bool StoreBtnResponse()
	{
		switch (BtnClick.btnname)
		{
		case "FreeCoins":
			UnityAds.unityads.ShowRewordAds();
			break;
		case "TabMap":
			this.ShowStore(true, GameState.MAP);
			return true;
		case "Weapon":
			this.ShowStore(true, GameState.WEAPON);
			return true;
		case "Shop":
			this.ShowStore(true, GameState.SHOP);
			return true;
		case "Defense":
			this.ShowStore(true, GameState.DEFENSE);
			return true;
		case "Set":
			this.ShowStore(true, GameState.SET);
			return true;
		// Play works in two presses: outside the LEVEL state it opens the level list; from the
		// level list it loads the map scene.
		case "Play":
			if (GameR.gameState != GameState.LEVEL)
			{
				LevelS.levelScript.ShowLevelS(true);
				return false;
			}
			// -1 means no level was picked; it then defaults to the mode level of the current map.
			// Mode slots are zero-based and map indices start at 1, so map 2 reads slot 1.
			if (GangsterManagerS.curSelectLevel == -1)
			{
				GangsterManagerS.curSelectLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
			}
			// The loading overlay is shown before the asynchronous load starts; the coroutine
			// stores the operation in GameR.async.
			this.loading.SetActive(true);
			base.StartCoroutine(this.loadScene());
			// Players who have already played get the full ad set; others see only the
			// interstitial.
			if (Ads.HasPlayedGame)
			{
				Ads.ads.showAllAds();
			}
			else
			{
				Ads.ads.showAdMobInterstitialOnly();
			}
			return false;
		case "Back":
			this.ShowStore(false, GameState.MENU);
			return false;
		case "Rate":
			U3dCallAndroid.rateGame();
			return false;
		case "Task":
			return false;
		case "ACHV":
		{
			// Reports the highest level reached across the four mode slots; with slots 3, 7, 5 and
			// 0 it sends 7, and all-zero progress sends 0.
			int bestLevel = 0;
			for (int i = 0; i < 4; i++)
			{
				int sniperModeLevel = GameR.modeManager.getSniperModeLevel(i);
				if (bestLevel < sniperModeLevel)
				{
					bestLevel = sniperModeLevel;
				}
			}
			U3dCallAndroid.ShowAchievementsRequested(bestLevel);
			break;
		}
		case "Game1":
			U3dCallAndroid.OpenDownload("com.beach.head.shooting.wlt");
			break;
		}
		return false;
	}

	/// <summary>
	/// Builds the scene name from the current map index, map3 for index 3, and yields on the
	/// asynchronous load so the coroutine ends when loading finishes.
	/// </summary>
	private IEnumerator loadScene()
	{
		Store.LScene = "map" + GameR.mapManager.curMapIndex;
		GameR.async = Application.LoadLevelAsync(Store.LScene);
		yield return GameR.async;
	}

	/// <summary>
	/// Hides every other active panel and the level list, switches to the MAP state and slides the
	/// map in, then writes the reached level of each of the four mode slots into the rank labels.
	/// Here the slide-in runs even if MAP is already the state; ShowStore is what guards against
	/// repeats.
	/// </summary>
	public void ShowMap(bool bShow)
	{
		if (bShow)
		{
			if (this.weapon.activeSelf)
			{
				this.weaponHidePlay();
			}
			if (this.set.activeSelf)
			{
				this.setHidePlay();
			}
			if (this.shop.activeSelf)
			{
				this.shopHidePlay();
			}
			if (this.defense.activeSelf)
			{
				this.defenseHidePlay();
			}
			if (LevelS.levelScript.levelObj.activeSelf)
			{
				this.levelHidePlay();
			}
			if (GameR.gameState != GameState.MAP)
			{
				GameR.SetGameState(GameState.MAP);
			}
			this.mapShowPlay();
			this.rankScores[0].text = string.Empty + GameR.modeManager.getSniperModeLevel(0);
			this.rankScores[1].text = string.Empty + GameR.modeManager.getSniperModeLevel(1);
			this.rankScores[2].text = string.Empty + GameR.modeManager.getSniperModeLevel(2);
			this.rankScores[3].text = string.Empty + GameR.modeManager.getSniperModeLevel(3);
		}
		else
		{
			this.mapHidePlay();
		}
	}

	/// <summary>
	/// Button names carry a number after their prefix: Map2 selects map 2 and opens the level list,
	/// Rank3 opens the leaderboard for rank 3 with the level from mode slot 2. A suffix that is not
	/// an integer makes int.Parse throw.
	/// </summary>
	public void MapBtnResponse()
	{
		if (BtnClick.btnname.StartsWith("Map"))
		{
			GameR.mapManager.SetCurMapIndex(int.Parse(BtnClick.btnname.Replace("Map", string.Empty)));
			LevelS.levelScript.ShowLevelS(true);
			return;
		}
		if (BtnClick.btnname.StartsWith("Rank"))
		{
			int rank = int.Parse(BtnClick.btnname.Replace("Rank", string.Empty));
			U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getSniperModeLevel(rank - 1), rank);
		}
	}

	/// <summary>
	/// Redraws the weapon panel for curSWp and plays its slide-in only when WEAPON is not yet the
	/// state, so picking another weapon while the panel is open just redraws the labels.
	/// </summary>
	public void ShowWeapon(bool bShow)
	{
		if (bShow)
		{
			if (this.map.activeSelf)
			{
				this.mapHidePlay();
			}
			if (this.set.activeSelf)
			{
				this.setHidePlay();
			}
			if (this.shop.activeSelf)
			{
				this.shopHidePlay();
			}
			if (this.defense.activeSelf)
			{
				this.defenseHidePlay();
			}
			if (LevelS.levelScript.levelObj.activeSelf)
			{
				this.levelHidePlay();
			}
			if (GameR.gameState != GameState.WEAPON)
			{
				this.weaponShowPlay();
				GameR.SetGameState(GameState.WEAPON);
			}
			// Writes each slot's weapon name and reparents the highlight under the selected slot,
			// zeroing its local position so it sits on that slot.
			for (int i = 0; i < this.wps.Length; i++)
			{
				this.wps[i].transform.FindChild("Label").GetComponent<UILabel>().text = GameR.weaponManager.GetWeapon(i).name;
				if (i == this.curSWp)
				{
					this.selectWpBg.parent = this.wps[i].transform;
					this.selectWpBg.localPosition = Vector3.zero;
				}
			}
			WeaponR weapon = GameR.weaponManager.GetWeapon(this.curSWp);
			this.selectedWp.spriteName = weapon.spriteName;
			this.force.text = string.Empty + weapon.attackPower;
			this.frate.text = string.Empty + weapon.FRATES;
			this.reload.text = string.Empty + weapon.RELOAD + "S";
			this.clips.text = string.Empty + weapon.clips;
			this.capacity.text = string.Empty + weapon.bulletsPerClip;
			this.wpName.text = string.Empty + weapon.name;
			this.wpPrice.text = string.Empty + weapon.price;
			// Shows five times weapon.clipPrice, so a clip price of 20 shows 100; BuyClipsButton
			// also asks Shop.Buy for five.
			this.clipPrice.text = string.Empty + 5 * weapon.clipPrice;
			if (GameR.weaponManager.CheckCurGunEquiped(this.curSWp))
			{
				this.equip.SetActive(true);
				this.equipBtn.SetActive(false);
			}
			else
			{
				this.equip.SetActive(false);
				this.equipBtn.SetActive(true);
			}
			// Runs after the equip check, so for a locked weapon it hides the Equip button
			// whatever that check set, and shows the price instead of the clip purchase.
			if (weapon.active)
			{
				this.wpPrice.transform.parent.gameObject.SetActive(false);
				this.buyClips.SetActive(true);
			}
			else
			{
				this.wpPrice.transform.parent.gameObject.SetActive(true);
				this.equipBtn.SetActive(false);
				this.buyClips.SetActive(false);
			}
		}
		else
		{
			this.weaponHidePlay();
		}
	}

	/// <summary>
	/// LW plus a 1-based number selects a weapon; unlock, equip and clip purchases then act on
	/// curSWp.
	/// </summary>
	public void WeaponBtnResponse()
	{
		if (BtnClick.btnname.StartsWith("LW"))
		{
			this.curSWp = int.Parse(BtnClick.btnname.Replace("LW", string.Empty)) - 1;
			Debug.Log(0);
			this.ShowWeapon(true);
			return;
		}
		if ("UnlockButton".Equals(BtnClick.btnname))
		{
			WeaponR weapon = GameR.weaponManager.GetWeapon(this.curSWp);
			// The code treats a Shop.Buy result above zero as paid, so only then is the weapon
			// activated, equipped and redrawn. The coin label is refreshed either way.
			if (Shop.Buy(1, weapon.price) > 0)
			{
				weapon.setActive(true, false);
				GameR.weaponManager.EquipeGun(this.curSWp);
				this.ShowWeapon(true);
			}
			this.UpdateStore();
			return;
		}
		if ("EquipButton".Equals(BtnClick.btnname))
		{
			GameR.weaponManager.EquipeGun(this.curSWp);
			this.ShowWeapon(true);
			GameSoundResR.gameSoundRes.PlayEquip();
			return;
		}
		if (!"BuyClipsButton".Equals(BtnClick.btnname))
		{
			return;
		}
		WeaponR weapon2 = GameR.weaponManager.GetWeapon(this.curSWp);
		// Clips can only be bought for an unlocked weapon; otherwise a message is shown and
		// Shop.Buy is not called.
		if (!weapon2.active)
		{
			ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
			return;
		}
		// Adds the count Shop.Buy returns rather than a fixed five; with 4 clips and a result of 5
		// the weapon has 9.
		int bought = Shop.Buy(5, weapon2.getClipPrice());
		if (bought > 0)
		{
			weapon2.setClips(weapon2.clips + bought, false);
			GameR.gameSoundRes.PlayBuyBullet();
			this.ShowWeapon(true);
		}
		this.UpdateStore();
	}

	/// <summary>
	/// Hides other panels and slides the shop in only if SHOP is not the state yet; the shop has no
	/// labels to fill.
	/// </summary>
	public void ShowShop(bool bShow)
	{
		if (bShow)
		{
			if (this.weapon.activeSelf)
			{
				this.weaponHidePlay();
			}
			if (this.set.activeSelf)
			{
				this.setHidePlay();
			}
			if (this.map.activeSelf)
			{
				this.mapHidePlay();
			}
			if (this.defense.activeSelf)
			{
				this.defenseHidePlay();
			}
			if (LevelS.levelScript.levelObj.activeSelf)
			{
				this.levelHidePlay();
			}
			if (GameR.gameState != GameState.SHOP)
			{
				GameR.SetGameState(GameState.SHOP);
				this.shopShowPlay();
			}
			return;
		}
		this.shopHidePlay();
	}

	/// <summary>
	/// Both the coins button and the watch-ad button open the same rewarded ad.
	/// </summary>
	public void ShopBtnResponse()
	{
		if ("CoinsButton".Equals(BtnClick.btnName))
		{
			UnityAds.unityads.ShowRewordAds();
			return;
		}
		if (!"WatchAdButton".Equals(BtnClick.btnName))
		{
			return;
		}
		UnityAds.unityads.ShowRewordAds();
	}

	/// <summary>
	/// Besides the slide-in, this recomputes the total medical price and the upgrade text on every
	/// call, which is why the Add, Reduce and purchase handlers call it to redraw.
	/// </summary>
	public void ShowDefense(bool bShow)
	{
		if (bShow)
		{
			if (this.weapon.activeSelf)
			{
				this.weaponHidePlay();
			}
			if (this.map.activeSelf)
			{
				this.mapHidePlay();
			}
			if (this.shop.activeSelf)
			{
				this.shopHidePlay();
			}
			if (this.set.activeSelf)
			{
				this.setHidePlay();
			}
			if (LevelS.levelScript.levelObj.activeSelf)
			{
				this.levelHidePlay();
			}
			if (GameR.gameState != GameState.DEFENSE)
			{
				GameR.SetGameState(GameState.DEFENSE);
				this.defenseShowPlay();
			}
			// The quantity lives only in the medicalCount label, so the total is parsed back from
			// it: 3 at a unit price of 20 shows 60.
			this.medicalPrice.text = string.Empty + int.Parse(this.medicalCount.text) * GameR.propManager.getMedical().price;
			this.defensePoint.text = "Defense:" + PlayerRManager.player.deflevel;
			// Shows the next defense level and its cost from needCoinsUpgrade; at level 2 it
			// prints the price of level 3.
			this.updateToNeed.text = "Upgrade To Defense " + (PlayerRManager.player.deflevel + 1) + "\r\nNeed "
				+ NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1) + " Coins.";
		}
		else
		{
			this.defenseHidePlay();
		}
	}

	public void DefenseBtnResponse()
	{
		string btnname = BtnClick.btnname;
		if (btnname == "Add")
		{
			this.medicalCount.text = string.Empty + (int.Parse(this.medicalCount.text) + 1);
			this.ShowDefense(true);
			return;
		}
		if (btnname == "Reduce")
		{
			int count = int.Parse(this.medicalCount.text);
			// Reduce stops at 1, so this button never takes the quantity below one.
			if (count <= 1)
			{
				return;
			}
			this.medicalCount.text = string.Empty + (count - 1);
			this.ShowDefense(true);
			return;
		}
		if (btnname == "BuyM")
		{
			PropR medical = GameR.propManager.getMedical();
			// Asks for the chosen quantity and adds the count Shop.Buy returns to the medical
			// count; nothing changes when it returns zero or less.
			int bought = Shop.Buy(int.Parse(this.medicalCount.text), medical.price);
			if (bought > 0)
			{
				medical.setCount(medical.count + bought, false);
				this.ShowDefense(true);
				this.UpdateStore();
			}
			return;
		}
		if (btnname == "Upgrade")
		{
			// Charges needCoinsUpgrade of the next level, the same figure ShowDefense prints, and
			// raises the level by one only when paid.
			int price = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1);
			if (Shop.Buy(1, price) > 0)
			{
				PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel + 1);
				this.ShowDefense(true);
				this.UpdateStore();
			}
			return;
		}
	}

	/// <summary>
	/// Slides the settings panel in if needed and sets both sliders from the stored values with s =
	/// v * 0.5 - 0.1, the inverse of the change handlers.
	/// </summary>
	public void ShowSet(bool bShow)
	{
		if (bShow)
		{
			if (this.weapon.activeSelf)
			{
				this.weaponHidePlay();
			}
			if (this.map.activeSelf)
			{
				this.mapHidePlay();
			}
			if (this.shop.activeSelf)
			{
				this.shopHidePlay();
			}
			if (this.defense.activeSelf)
			{
				this.defenseHidePlay();
			}
			if (LevelS.levelScript.levelObj.activeSelf)
			{
				this.levelHidePlay();
			}
			if (GameR.gameState != GameState.SET)
			{
				GameR.SetGameState(GameState.SET);
				this.setShowPlay();
			}
			// A sensitivity of 1.0 puts the slider at 0.4.
			this.sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
			this.sensitivityV.text = string.Empty + GameR.sensitivityValue;
			this.smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
			this.smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed;
		}
		else
		{
			this.setHidePlay();
		}
	}

	public void SetBtnResponse()
	{
	}

	public void OnSSliderChange()
	{
		// Converts the slider position back with v = (s + 0.1) * 2, so 0.4 gives 1.0, 0 gives 0.2
		// and 1 gives 2.2, and shows the value with two decimals.
		GameR.sensitivityValue = (this.sensitivity.value + 0.1f) * 2f;
		this.sensitivityV.text = string.Empty + GameR.sensitivityValue.ToString("0.00");
	}

	public void OnSSliderChange2()
	{
		// Same mapping as OnSSliderChange, applied to the smoothing speed.
		GameR.smoothSpeed = (this.smoothSpeedSlider.value + 0.1f) * 2f;
		this.smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed.ToString("0.00");
	}

	/// <summary>
	/// Activates the map and moves it off screen to x 800 before the slide, so it always enters
	/// from the right.
	/// </summary>
	public void mapShowPlay()
	{
		this.map.SetActive(true);
		this.map.transform.localPosition = new Vector3(800f, 0f, 0f);
		base.StartCoroutine(this.MapShow());
	}

	public void mapHidePlay()
	{
		base.StartCoroutine(this.MapHide());
	}

	/// <summary>
	/// Yielding a plain value waits one frame, so this polls every frame until all other panel
	/// flags are true, then claims the map flag and slides the map to the center. It waits on
	/// neither mapComplete itself nor the level flag.
	/// </summary>
	private IEnumerator MapShow()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.shopComplete && UIManager.Instance.defneseComplete)
			{
				UIManager.Instance.mapComplete = false;
				base.StartCoroutine(this.Move(this.map, Vector3.zero));
				break;
			}
		}
	}

	/// <summary>
	/// Unlike MapShow it also waits for mapComplete, so a hide started during the map's slide-in
	/// begins only after that slide ends.
	/// </summary>
	private IEnumerator MapHide()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.defneseComplete)
			{
				UIManager.Instance.mapComplete = false;
				base.StartCoroutine(this.Move(this.map, new Vector3(-800f, 0f, 0f)));
				break;
			}
		}
	}

	/// <summary>
	/// The waiting coroutine runs on the UIManager object rather than on this component, so its
	/// lifetime follows that object.
	/// </summary>
	public void weaponShowPlay()
	{
		this.weapon.SetActive(true);
		UIManager.Instance.StartCoroutine(this.WeaponShow());
	}

	/// <summary>
	/// Starts hides for any active settings, shop, defense or map panel before hiding the weapon
	/// halves.
	/// </summary>
	public void weaponHidePlay()
	{
		if (this.set.activeSelf)
		{
			this.setHidePlay();
		}
		if (this.shop.activeSelf)
		{
			this.shopHidePlay();
		}
		if (this.defense.activeSelf)
		{
			this.defenseHidePlay();
		}
		if (this.map.activeSelf)
		{
			this.mapHidePlay();
		}
		UIManager.Instance.StartCoroutine(this.weaponHide());
	}

	/// <summary>
	/// Waits for every flag, including its own, the store flag and the level flag, then slides both
	/// halves to the center.
	/// </summary>
	private IEnumerator WeaponShow()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.defneseComplete && UIManager.Instance.storeComplete && UIManager.Instance.levelComplete)
			{
				UIManager.Instance.weaponComplete = false;
				// Only the left half reports completion in Move; both halves start in the same
				// frame and run for the same time.
				base.StartCoroutine(this.Move(this.weaponLeftObj, Vector3.zero));
				base.StartCoroutine(this.Move(this.weaponRightObj, Vector3.zero));
				break;
			}
		}
	}

	/// <summary>
	/// Sends the halves back to their Awake positions; Move deactivates the panel when the left
	/// half ends at x -450.
	/// </summary>
	private IEnumerator weaponHide()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.defneseComplete && UIManager.Instance.storeComplete && UIManager.Instance.levelComplete)
			{
				UIManager.Instance.weaponComplete = false;
				base.StartCoroutine(this.Move(this.weaponRightObj, new Vector3(450f, 0f, 0f)));
				base.StartCoroutine(this.Move(this.weaponLeftObj, new Vector3(-450f, 0f, 0f)));
				break;
			}
		}
	}

	public void setShowPlay()
	{
		this.set.SetActive(true);
		base.StartCoroutine(this.setShow());
	}

	public void setHidePlay()
	{
		base.StartCoroutine(this.setHide());
	}

	/// <summary>
	/// Waits on every flag except setComplete, then slides the settings panel to the center.
	/// </summary>
	private IEnumerator setShow()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.levelComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.defneseComplete && UIManager.Instance.storeComplete)
			{
				UIManager.Instance.setComplete = false;
				base.StartCoroutine(this.Move(this.set, Vector3.zero));
				break;
			}
		}
	}

	/// <summary>
	/// Slides the settings panel out to the left; Move then parks it at x 700 and deactivates it.
	/// </summary>
	private IEnumerator setHide()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.levelComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.defneseComplete && UIManager.Instance.storeComplete)
			{
				UIManager.Instance.setComplete = false;
				base.StartCoroutine(this.Move(this.set, new Vector3(-700f, 0f, 0f)));
				break;
			}
		}
	}

	/// <summary>
	/// Shop show and hide follow the settings pattern: wait on all other flags, slide to the center
	/// or to x -700, after which Move parks the panel at x 700.
	/// </summary>
	public void shopShowPlay()
	{
		this.shop.SetActive(true);
		base.StartCoroutine(this.shopShow());
	}

	public void shopHidePlay()
	{
		base.StartCoroutine(this.shopHide());
	}

	private IEnumerator shopShow()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.levelComplete && UIManager.Instance.defneseComplete && UIManager.Instance.storeComplete)
			{
				UIManager.Instance.shopComplete = false;
				base.StartCoroutine(this.Move(this.shop, Vector3.zero));
				break;
			}
		}
	}

	private IEnumerator shopHide()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.levelComplete && UIManager.Instance.defneseComplete && UIManager.Instance.storeComplete)
			{
				UIManager.Instance.shopComplete = false;
				base.StartCoroutine(this.Move(this.shop, new Vector3(-700f, 0f, 0f)));
				break;
			}
		}
	}

	public void defenseShowPlay()
	{
		this.defense.SetActive(true);
		base.StartCoroutine(this.defenseShow());
	}

	public void defenseHidePlay()
	{
		base.StartCoroutine(this.defenseHide());
	}

	/// <summary>
	/// Waits on every flag except defneseComplete, then slides the defense panel to Vector3.one.
	/// </summary>
	private IEnumerator defenseShow()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.levelComplete && UIManager.Instance.storeComplete)
			{
				UIManager.Instance.defneseComplete = false;
				base.StartCoroutine(this.Move(this.defense, Vector3.one));
				break;
			}
		}
	}

	/// <summary>
	/// The hide target x -800 is the value Move checks before parking the panel at x 750 and
	/// deactivating it.
	/// </summary>
	private IEnumerator defenseHide()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.levelComplete && UIManager.Instance.storeComplete)
			{
				UIManager.Instance.defneseComplete = false;
				base.StartCoroutine(this.Move(this.defense, new Vector3(-800f, 0f, 0f)));
				break;
			}
		}
	}

	public void storeShowPlay()
	{
		base.StartCoroutine(this.StoreShow());
	}

	public void storeHidePlay()
	{
		base.StartCoroutine(this.StoreHide());
	}

	/// <summary>
	/// Waits only for the main menu to finish, activates the store root and slides the top bar and
	/// five buttons in, each 0.05 seconds after the previous one. storeComplete is set again when
	/// the top bar, which starts first, finishes.
	/// </summary>
	private IEnumerator StoreShow()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete)
			{
				this.storeObj.SetActive(true);
				UIManager.Instance.storeComplete = false;
				base.StartCoroutine(this.Move(this.topObj, new Vector3(0f, 213f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.playObj, new Vector3(335.9f, 210.3f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.setObj, new Vector3(113.03f, -126f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.mapObj, new Vector3(-224.7f, -126f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.shopObj, new Vector3(0.1f, -126f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.weaObj, new Vector3(-112.5f, -126f, 0f)));
				yield return new WaitForSeconds(0.05f);
				break;
			}
		}
	}

	/// <summary>
	/// Slides the buttons out in reverse order with the same stagger and the top bar last; the top
	/// bar's arrival at x -810 makes Move deactivate the store root.
	/// </summary>
	private IEnumerator StoreHide()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete)
			{
				UIManager.Instance.storeComplete = false;
				this.storeObj.SetActive(true);
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.weaObj, new Vector3(-500f, -126f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.shopObj, new Vector3(-500f, -126f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.mapObj, new Vector3(-500f, -126f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.setObj, new Vector3(-500f, -126f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.playObj, new Vector3(500f, 210.3f, 0f)));
				yield return new WaitForSeconds(0.05f);
				base.StartCoroutine(this.Move(this.topObj, new Vector3(-810f, 213f, 0f)));
				break;
			}
		}
	}

	/// <summary>
	/// Places the store buttons at the exact positions StoreHide sends them to, so the first
	/// StoreShow slides them in from off screen.
	/// </summary>
	private void StoreInit()
	{
		this.topObj.transform.localPosition = new Vector3(-810f, 213f, 0f);
		this.weaObj.transform.localPosition = new Vector3(-500f, -126f, 0f);
		this.shopObj.transform.localPosition = new Vector3(-500f, -126f, 0f);
		this.mapObj.transform.localPosition = new Vector3(-500f, -126f, 0f);
		this.setObj.transform.localPosition = new Vector3(-500f, -126f, 0f);
		this.playObj.transform.localPosition = new Vector3(500f, 210.3f, 0f);
	}

	/// <summary>
	/// Activates the level list and starts it at x 800 so it enters from the right; the waiting
	/// coroutine runs on UIManager.
	/// </summary>
	public void levelShowPlay()
	{
		LevelS.levelScript.levelObj.SetActive(true);
		LevelS.levelScript.levelObj.transform.localPosition = new Vector3(800f, 0f, 0f);
		UIManager.Instance.StartCoroutine(this.levelShow());
	}

	public void levelHidePlay()
	{
		UIManager.Instance.StartCoroutine(this.levelHide());
	}

	/// <summary>
	/// Waits on every flag except levelComplete, then slides the list to the center; levelHide
	/// sends it to x -800, where Move deactivates it.
	/// </summary>
	private IEnumerator levelShow()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.defneseComplete && UIManager.Instance.storeComplete)
			{
				UIManager.Instance.levelComplete = false;
				base.StartCoroutine(this.Move(LevelS.levelScript.levelObj, Vector3.zero));
				break;
			}
		}
	}

	private IEnumerator levelHide()
	{
		while (true)
		{
			yield return 1f;
			if (UIManager.Instance.menuComplete && UIManager.Instance.weaponComplete && UIManager.Instance.setComplete && UIManager.Instance.mapComplete && UIManager.Instance.shopComplete && UIManager.Instance.defneseComplete && UIManager.Instance.storeComplete)
			{
				UIManager.Instance.levelComplete = false;
				base.StartCoroutine(this.Move(LevelS.levelScript.levelObj, new Vector3(-800f, 0f, 0f)));
				break;
			}
		}
	}

	/// <summary>
	/// Interpolates localPosition from the current position to Pos while the timer grows three
	/// times as fast as game time, so a slide takes about a third of a second, about 20 frames at
	/// 60 frames per second. Vector3.Lerp clamps the timer, so the last frame lands exactly on Pos.
	/// </summary>
	private IEnumerator Move(GameObject obj, Vector3 Pos)
	{
		float timer = 0f;
		Vector3 old = obj.transform.localPosition;
		do
		{
			yield return 1f;
			timer += Time.deltaTime * 3f;
			obj.transform.localPosition = Vector3.Lerp(old, Pos, timer);
		}
		while (timer < 1f);
		// Sets the owning panel's completion flag back to true and, when Pos.x equals that panel's
		// hide target, deactivates it and resets its start position; these constants must stay
		// equal to the targets the hide coroutines pass, or panels stay active off screen.
		if (obj == this.topObj)
		{
			UIManager.Instance.storeComplete = true;
			if (Pos.x == -810f)
			{
				this.storeObj.SetActive(false);
			}
		}
		else if (obj == this.ACHVObj)
		{
			// ACHVObj also reports through storeComplete.
			UIManager.Instance.storeComplete = true;
		}
		else if (obj == this.defense)
		{
			UIManager.Instance.defneseComplete = true;
			if (Pos.x == -800f)
			{
				this.defense.transform.localPosition = new Vector3(750f, 0f, 0f);
				this.defense.SetActive(false);
			}
		}
		else if (obj == this.map)
		{
			UIManager.Instance.mapComplete = true;
			if (Pos.x == -800f)
			{
				this.map.SetActive(false);
				// The map is parked at x 600, but mapShowPlay moves it to 800 before each slide
				// anyway.
				this.map.transform.localPosition = new Vector3(600f, 0f, 0f);
			}
		}
		else if (obj == this.weaponLeftObj)
		{
			UIManager.Instance.weaponComplete = true;
			// Only the left half's hide target is checked; it also resets the right half to its
			// start.
			if (Pos.x == -450f)
			{
				this.weapon.SetActive(false);
				this.weaponRightObj.transform.localPosition = new Vector3(450f, 0f, 0f);
				this.weaponLeftObj.transform.localPosition = new Vector3(-450f, 0f, 0f);
			}
		}
		else if (obj == this.set)
		{
			UIManager.Instance.setComplete = true;
			if (Pos.x == -700f)
			{
				this.set.transform.localPosition = new Vector3(700f, 0f, 0f);
				this.set.SetActive(false);
			}
		}
		else if (obj == LevelS.levelScript.levelObj)
		{
			UIManager.Instance.levelComplete = true;
			if (Pos.x == -800f)
			{
				LevelS.levelScript.levelObj.SetActive(false);
			}
		}
		else if (obj == this.shop)
		{
			UIManager.Instance.shopComplete = true;
			if (Pos.x == -700f)
			{
				this.shop.transform.localPosition = new Vector3(700f, 0f, 0f);
				this.shop.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Same timing as Move, applied to localScale; it sets no completion flag.
	/// </summary>
	private IEnumerator Scale(GameObject obj, Vector3 scale)
	{
		float timer = 0f;
		Vector3 old = obj.transform.localScale;
		do
		{
			yield return 1f;
			timer += Time.deltaTime * 3f;
			obj.transform.localScale = Vector3.Lerp(old, scale, timer);
		}
		while (timer < 1f);
	}
}

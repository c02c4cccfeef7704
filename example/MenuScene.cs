/*
 * Builds the menu scene's object tree with its scripts wired, then drives it from outside: it runs
 * frames until loading ends, clicks buttons and moves sliders the way NGUI would, and prints the
 * labels and sprites that are shown. Build must run first, because it sets root and the BtnClick
 * that Click calls. Find and Describe both start from root and skip inactive objects. Click and
 * Slide use the same name search, so when several objects share a name, the first active one in
 * scene order is the one used.
 */
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Unity's part for the menu scene (scene 0): builds it as the scene file would hold it, clicks
/// buttons as NGUI does and prints what is on the screen.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// The top of the tree that Find and Describe search. Build sets it; before that it is null.
	/// </summary>
	public static GameObject root;
	/// <summary>
	/// The one BtnClick that Click sends each click to; Build sets it.
	/// </summary>
	static BtnClick btnClick;

	/// <summary>
	/// Builds the scene under an inactive root, with every field that its behaviours use wired,
	/// then activates the root.
	/// </summary>
	public static void Build()
	{
		// Drops the last scene's behaviours, coroutines and pending invokes, so only the
		// behaviours built here get frames.
		Engine.NewScene(0);
		root = new GameObject("UI Root");
		// While root is inactive, the behaviours added below get no Awake or OnEnable, so every
		// field is wired before any of them runs.
		root.SetActive(false);
		// Carries the game's scripts, from Store to BtnClick. It is active, so they wake together
		// with root.
		GameObject game = Child(root, "Game", true);

		// Created inactive, like the other panels, so Find and Describe ignore it until a script
		// activates it.
		GameObject loadObj = Child(root, "Loading", false);
		Label(loadObj, "Tip", "Loading...");

		GameObject menuObj = Child(root, "Menu", false);
		GameObject menuTop = Child(menuObj, "Top", true);
		Sprite(menuTop, "Title", "title");
		GameObject menuPlay = Button(menuObj, "Play");
		GameObject menuSet = Button(menuObj, "Set");
		GameObject menuRate = Button(menuObj, "Rate");
		GameObject menuShare = Button(menuObj, "Share");
		GameObject menuGame1 = Button(menuObj, "Game1");
		GameObject menuMore = Button(menuObj, "More");
		GameObject menuFreeCoins = Button(menuObj, "FreeCoins");
		Button(menuObj, "Exit");

		Store store = game.AddComponent<Store>();
		store.storeObj = Child(root, "Store", false);
		store.topObj = Child(store.storeObj, "Top", true);
		store.labelName = Label(store.topObj, "labelName", "");
		store.coins = Label(store.topObj, "coins", "");
		store.medical = Label(store.topObj, "medical", "");
		// No field keeps these buttons; Click reaches them only by name.
		foreach (string name in new string[] { "Back", "FreeCoins", "Rate", "Task", "Game1" })
		{
			Button(store.topObj, name);
		}
		store.ACHVObj = Button(store.storeObj, "ACHV");
		store.mapObj = Button(store.storeObj, "TabMap");
		store.weaObj = Button(store.storeObj, "Weapon");
		store.shopObj = Button(store.storeObj, "Shop");
		Button(store.storeObj, "Defense");
		store.setObj = Button(store.storeObj, "Set");
		store.playObj = Button(store.storeObj, "Play");

		store.map = Child(root, "MapPanel", false);
		// There are four rows, one for each of MapRManager's four maps: buttons Map1 to Map4, plus
		// Rank1 to Rank4. Each Rank button holds the Score label that rankScores[i] points to.
		store.rankScores = new UILabel[4];
		for (int i = 0; i < 4; i++)
		{
			Button(store.map, "Map" + (i + 1));
			store.rankScores[i] = Label(Button(store.map, "Rank" + (i + 1)), "Score", "");
		}

		store.weapon = Child(root, "WeaponPanel", false);
		store.weaponLeftObj = Child(store.weapon, "Left", true);
		store.wps = new UISprite[6];
		// Makes LW1 to LW6, one button for each of WeaponRManager's six weapons. wps keeps each
		// button's own sprite, not the sprite of its child label.
		for (int i = 0; i < store.wps.Length; i++)
		{
			GameObject wp = Button(store.weaponLeftObj, "LW" + (i + 1));
			Label(wp, "Label", "");
			store.wps[i] = wp.GetComponent<UISprite>();
		}
		store.selectWpBg = Sprite(store.weaponLeftObj, "SelectBg", "select").transform;
		store.weaponRightObj = Child(store.weapon, "Right", true);
		store.selectedWp = Sprite(store.weaponRightObj, "selectedWp", "");
		store.wpName = Label(store.weaponRightObj, "wpName", "");
		store.force = Label(store.weaponRightObj, "force", "");
		store.frate = Label(store.weaponRightObj, "frate", "");
		store.reload = Label(store.weaponRightObj, "reload", "");
		store.clips = Label(store.weaponRightObj, "clips", "");
		store.capacity = Label(store.weaponRightObj, "capacity", "");
		GameObject price = Child(store.weaponRightObj, "Price", true);
		store.wpPrice = Label(price, "wpPrice", "");
		Button(price, "UnlockButton");
		store.equipBtn = Button(store.weaponRightObj, "EquipButton");
		// The Equipped marker is a label; equip keeps its GameObject so a script can show or hide
		// it.
		store.equip = Label(store.weaponRightObj, "equip", "Equipped").gameObject;
		store.buyClips = Button(store.weaponRightObj, "BuyClipsButton");
		store.clipPrice = Label(store.buyClips, "clipPrice", "");

		store.shop = Child(root, "ShopPanel", false);
		Button(store.shop, "CoinsButton");
		Button(store.shop, "WatchAdButton");

		store.defense = Child(root, "DefensePanel", false);
		store.medicalCount = Label(store.defense, "medicalCount", "1");
		Button(store.defense, "Add");
		Button(store.defense, "Reduce");
		store.medicalPrice = Label(store.defense, "medicalPrice", "");
		Button(store.defense, "BuyM");
		store.defensePoint = Label(store.defense, "defensePoint", "");
		store.updateToNeed = Label(store.defense, "updateToNeed", "");
		Button(store.defense, "Upgrade");

		store.set = Child(root, "SetPanel", false);
		// The sliders sit on children named sensitivity and smooth, the two names Slide looks up.
		store.sensitivity = Child(store.set, "sensitivity", true).AddComponent<UISlider>();
		store.sensitivityV = Label(store.sensitivity.gameObject, "sensitivityV", "");
		store.smoothSpeedSlider = Child(store.set, "smooth", true).AddComponent<UISlider>();
		store.smoothSpeedLabel = Label(store.smoothSpeedSlider.gameObject, "smoothSpeedLabel", "");

		LevelS levelS = game.AddComponent<LevelS>();
		levelS.levelObj = Child(root, "LevelPanel", false);
		levelS.map = Sprite(levelS.levelObj, "map", "");
		levelS.mapName = Label(levelS.levelObj, "mapName", "");
		levelS.level = Child(levelS.levelObj, "Levels", true).transform;
		// Makes buttons Level1 to Level8, each with a child Label.
		for (int i = 1; i <= 8; i++)
		{
			Label(Button(levelS.level.gameObject, "Level" + i), "Label", "");
		}
		foreach (string name in new string[] { "Pre", "Next", "Back", "Play" })
		{
			Button(levelS.levelObj, name);
		}
		// Store and LevelS share this one SceneLoading panel.
		store.loading = levelS.loading = Child(root, "SceneLoading", false);
		Label(store.loading, "Tip", "Loading...");

		Exit exit = game.AddComponent<Exit>();
		exit.exitObj = Child(root, "ExitDialog", false);
		exit.exitObj.AddComponent<UIPanel>();
		exit.exitObj.AddComponent<UItransform>();
		GameObject dialog = Child(exit.exitObj, "Dialog", true);
		// Scales the dialog up from half size over 0.3 s, which ends well inside Settle's 1.5 s.
		exit.ts = dialog.AddComponent<TweenScale>();
		exit.ts.from = new Vector3(0.5f, 0.5f, 1f);
		exit.ts.duration = 0.3f;
		Button(dialog, "Close");
		exit.rate = Button(dialog, "Rate");
		exit.exit = Button(dialog, "Exit");
		Button(dialog, "Game1");
		Button(dialog, "Game2");

		game.AddComponent<UIManager>();
		game.AddComponent<Ads>();
		game.AddComponent<UnityAds>();
		game.AddComponent<Loading>().loadObj = loadObj;
		Menu menu = game.AddComponent<Menu>();
		menu.menuObj = menuObj;
		// Menu's fields are private, so Wire sets them through reflection.
		Wire(menu, "TopObj", menuTop.transform);
		Wire(menu, "playObj", menuPlay.transform);
		Wire(menu, "setObj", menuSet.transform);
		Wire(menu, "rateObj", menuRate.transform);
		Wire(menu, "shareObj", menuShare.transform);
		Wire(menu, "gameObj1", menuGame1.transform);
		Wire(menu, "moreObj", menuMore.transform);
		Wire(menu, "freeCoinsObj", menuFreeCoins.transform);
		game.AddComponent<ShowMessage>().label = Label(root, "Message", "");
		// The message label starts hidden; showMsg shows it for two seconds at a time.
		game.GetComponent<ShowMessage>().label.gameObject.SetActive(false);
		GameSoundResR sound = game.AddComponent<GameSoundResR>();
		sound.audioSource = game.AddComponent<AudioSource>();
		// Each clip is named after its sound; the click clip for buttons is the one named fight.
		sound.buttonClickClip = Clip("fight");
		sound.backClip = Clip("back");
		sound.clickClip = Clip("click");
		sound.equipClip = Clip("equip");
		sound.buyBulletClip = Clip("bullet");
		btnClick = game.AddComponent<BtnClick>();

		// Wakes the scripts under root with Awake and OnEnable. Start and Update follow from the
		// next frame.
		root.SetActive(true);
	}

	/// <summary>
	/// Builds the scene, then opens it.
	/// </summary>
	public static void Load()
	{
		Build();
		Open();
	}

	/// <summary>
	/// Runs frames until the loading screen has closed and the first screen is shown.
	/// </summary>
	public static void Open()
	{
		// Always runs at least one frame, so Start and the first Update happen even when the state
		// never is LOADING. The loop stops once the state leaves LOADING, or after 300 frames,
		// which is 10 s at 1/30 s a frame.
		for (int i = 0; i < 300 && (i == 0 || GameR.gameState == GameState.LOADING); i++)
		{
			Engine.Frame();
		}
		Settle();
	}

	/// <summary>
	/// Runs frames until the panels' animations have ended.
	/// </summary>
	public static void Settle()
	{
		// 1.5 s at a 1/30 s step rounds to 45 frames.
		Engine.Run(1.5f);
	}

	/// <summary>
	/// Clicks the button of that name that is on the screen, as NGUI sends a click: UIButton.current
	/// names it while BtnClick.OnClick runs. False when no such button is shown.
	/// </summary>
	public static bool Click(string name)
	{
		// Find returns the first active object with this name. If that object has no UIButton the
		// click fails, even when a later object with the same name is a button.
		Transform button = Find(root.transform, name);
		if (button == null || button.GetComponent<UIButton>() == null)
		{
			return false;
		}
		// The finally clears it even when OnClick throws, so nothing later sees a stale button.
		UIButton.current = button.GetComponent<UIButton>();
		try
		{
			btnClick.OnClick();
		}
		finally
		{
			UIButton.current = null;
		}
		return true;
	}

	/// <summary>
	/// Moves a settings slider ("sensitivity" or "smooth") as its onChange would.
	/// </summary>
	public static bool Slide(string name, float value)
	{
		Transform slider = Find(root.transform, name);
		if (slider == null || slider.GetComponent<UISlider>() == null)
		{
			return false;
		}
		// The value is set before the handler runs, so the handler sees the new position.
		slider.GetComponent<UISlider>().value = value;
		// Any other slider that is found, such as smooth, goes to the second handler.
		if (name == "sensitivity")
		{
			Store.storeScript.OnSSliderChange();
		}
		else
		{
			Store.storeScript.OnSSliderChange2();
		}
		return true;
	}

	/// <summary>
	/// The state, then each shown label and sprite in scene order.
	/// </summary>
	public static string ScreenText()
	{
		// The header comes first, e.g. "== MENU ==", followed by one line for each shown label or
		// sprite.
		StringBuilder text = new StringBuilder("== " + GameR.gameState + " ==\n");
		Describe(root.transform, text);
		return text.ToString();
	}

	static void Describe(Transform node, StringBuilder text)
	{
		// Checking activeSelf at each step down works like activeInHierarchy: an inactive node
		// hides its whole subtree.
		if (!node.gameObject.activeSelf)
		{
			return;
		}
		UILabel label = node.GetComponent<UILabel>();
		if (label != null)
		{
			// Line breaks become spaces so each label takes one line. A node that has both a label
			// and a sprite prints two lines.
			text.Append("  " + node.gameObject.name + ": " + label.text.Replace("\r\n", " ") + "\n");
		}
		UISprite sprite = node.GetComponent<UISprite>();
		if (sprite != null)
		{
			text.Append("  " + node.gameObject.name + " [" + sprite.spriteName + "]\n");
		}
		foreach (Transform child in node)
		{
			Describe(child, text);
		}
	}

	static Transform Find(Transform node, string name)
	{
		// The search goes depth-first in child order, does not enter inactive subtrees, and the
		// first match wins.
		if (!node.gameObject.activeSelf)
		{
			return null;
		}
		if (node.gameObject.name == name)
		{
			return node;
		}
		foreach (Transform child in node)
		{
			Transform found = Find(child, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	static GameObject Child(GameObject parent, string name, bool active)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.SetActive(active);
		return child;
	}

	static UILabel Label(GameObject parent, string name, string text)
	{
		UILabel label = Child(parent, name, true).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UISprite Sprite(GameObject parent, string name, string spriteName)
	{
		UISprite sprite = Child(parent, name, true).AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}

	/// <summary>
	/// An NGUI button: a sprite named after the button, and the UIButton that sends its click.
	/// </summary>
	static GameObject Button(GameObject parent, string name)
	{
		// The sprite name is the button name in lower case, e.g. FreeCoins prints as "FreeCoins
		// [freecoins]".
		GameObject button = Sprite(parent, name, name.ToLower()).gameObject;
		button.AddComponent<UIButton>();
		return button;
	}

	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	/// <summary>
	/// Sets a private [SerializeField] field, as Unity's scene loader does.
	/// </summary>
	static void Wire(object target, string field, object value)
	{
		// Only instance fields that are not public are found. A misspelt name makes GetField
		// return null, and SetValue then throws NullReferenceException.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}

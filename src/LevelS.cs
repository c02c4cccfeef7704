/*
 * Level-select screen for the current map, shown in pages of eight buttons named Level1 to Level8.
 * ShowLevelS closes any open store panels and enters the LEVEL state. LevelBtnResponse pages,
 * selects unlocked levels, returns to the store, or loads the map scene. ShowLevel repaints the
 * buttons from the unlocked count kept for each map.
 */
using UnityEngine;
using System.Collections;

public class LevelS : MonoBehaviour {
	public static LevelS levelScript;
	public GameObject levelObj;
	public GameState preState;
	public static int curSelectLevel=-1;
	public static string LScene="map";
	public UISprite map;
	public GameObject loading;
	public UILabel mapName;
	public Transform level;
	int curPage;
	int levelCount=8;
	int selectedLevel=1;
	void Awake()
	{
		levelScript = this;
	}
	// Use this for initialization
	void Start () 
	{
		ShowLevelS(false);	
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
	public void ShowLevelS(bool bShow)
	{
		if(bShow)
		{
			loading.SetActive(false);
			if(Store.storeScript.weapon.activeSelf)
			{
				Store.storeScript.ShowWeapon(false);
			}
			if (Store.storeScript.map.activeSelf)
			{
				Store.storeScript.ShowMap(false);
			}
			if (Store.storeScript.shop.activeSelf)
			{
				Store.storeScript.ShowShop(false);
			}
			if (Store.storeScript.defense.activeSelf)
			{
				Store.storeScript.ShowDefense(false);
			}
			if (Store.storeScript.set.activeSelf)
			{
				Store.storeScript.ShowSet(false);
			}
			curPage=0;
			ShowLevel(false);
			// Saved here so Back can reopen the store in the state it was in before.
			preState = GameR.gameState;
			if(GameR.gameState!=GameState.LEVEL)
			{
				GameR.SetGameState(GameState.LEVEL);
				Store.storeScript.levelShowPlay();
			}
		}
		else
		{
			Store.storeScript.levelHidePlay();
		}
	}
	public void LevelBtnResponse()
	{
		if("Pre".Equals(BtnClick.btnname))
		{
			if(curPage<=0)
			{
				return;
			}
			curPage--;
			ShowLevel(false);
		}
		else if("Next".Equals(BtnClick.btnname))
		{
			curPage++;
			ShowLevel(false);
		}
		else if(BtnClick.btnname.StartsWith("Level"))
		{
			// The button number plus the page offset gives the absolute level: Level3 on page 1 is
			// 3 + 8*1 = 11.
			int level = int.Parse(BtnClick.btnname.Replace("Level", "")) +levelCount*curPage;
			// curMapIndex is 1-based, so the manager is queried with index - 1.
			int unlockedLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1);
			Debug.Log ("selectedLevel:"+level);
			// Only levels up to the unlocked count can be selected; other levels are ignored.
			if (level <= unlockedLevel)
			{
				Debug.Log ("selectedLevel:"+selectedLevel);
				selectedLevel=level;
				ShowLevel (true);
			}
		}
		else if ("Back".Equals(BtnClick.btnname))
		{
			ShowLevelS(false);
			Debug.Log(preState);
			Store.storeScript.ShowStore(true,preState);
		}
		else if("Play".Equals(BtnClick.btnname))
		{
			Debug.Log(0);
		    GangsterManagerS.curSelectLevel = curSelectLevel;
			loading.SetActive(true);
			StartCoroutine(loadScene() );
			if(Ads.HasPlayedGame)
			{
				Ads.ads.showAllAds();
			}
			else
			{
				Ads.ads.showAdMobInterstitialOnly();
			}
		}
		else if(Store.storeScript.StoreBtnResponse())
		{
            ShowLevelS(false);
		}
	}

	/// <summary>
	/// For each slot it works out level = curPage*8 + i + 1 and marks it Mission2 if unlocked or
	/// Mission3 if locked. It uses Mission1 instead when that level is the current selection. With
	/// bSelectedLevel false, the selection defaults to the highest unlocked level; otherwise it is
	/// selectedLevel.
	/// </summary>
	void ShowLevel(bool bSelectedLevel)
	{
		for(int i=0;i<levelCount;i++)
		{
			int level=curPage*levelCount+i+1;
			UILabel w=this.level.FindChild("Level"+(i+1)).FindChild("Label").GetComponent<UILabel>();
			w.text=""+level;

			UISprite s=this.level.FindChild("Level"+(i+1)).GetComponent<UISprite>();
			int levelCnt=GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1);
			if(levelCnt>=level)
			{
				s.spriteName="Mission2";
				
			}
			else
			{
				s.spriteName="Mission3";
			}
			
			if(!bSelectedLevel)
			{
				curSelectLevel=levelCnt;
			}
			else
			{
				curSelectLevel=selectedLevel;
			}
			if(curSelectLevel==level)
			{
				s.spriteName="Mission1";
			}
		}
		
		
		map.spriteName="map"+GameR.mapManager.curMapIndex;
		mapName.text=GameR.mapManager.GetMapByIndex(GameR.mapManager.curMapIndex-1).name;
	}
	
	IEnumerator loadScene()
	{
		// Map scenes are named "map" plus the 1-based map index.
		LScene="map"+GameR.mapManager.curMapIndex;
		GameR.async=Application.LoadLevelAsync(LScene);
		yield return GameR.async;
	}
}

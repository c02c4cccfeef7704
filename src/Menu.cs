/*
 * Main menu. Start shows the loading overlay on the first launch and goes straight to the map
 * store on later scene loads, tracked by the static bStarted. MenuBtnResponse maps button names to
 * actions. The ShowMenu and HideMenu coroutines slide the menu buttons in or out one after
 * another, but only once every store panel flag in UIManager reports its animation complete. Move
 * sets menuComplete when gameObj1 finishes its slide.
 */
using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour {

	public GameObject menuObj;
	/// <summary>
	/// Static fields outlive scene loads, so this records that the first-launch loading screen has
	/// already run.
	/// </summary>
	public static bool bStarted=false;
	public static Menu menuScript = null;
	[SerializeField]
	private Transform gameObj1;
	[SerializeField]
	private Transform moreObj;
	[SerializeField]
	private Transform freeCoinsObj;
	[SerializeField]
	private Transform rateObj;
	[SerializeField]
	private Transform setObj;
	[SerializeField]
	private Transform playObj;
	[SerializeField]
	private Transform shareObj;
	[SerializeField]
	private Transform TopObj;
	void Awake()
	{
		menuScript = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		GameR.SetGameState(GameState.MENU);
        if (bStarted)
        {
            ShowMenu(false);
            Store.storeScript.ShowStore(true, GameState.MAP);
        }
        else
        {
            ShowMenu(false);
            Loading.loadScript.ShowLoading(true);
        }
        bStarted=true;
	}
	
	// Update is called once per frame
	void Update ()
	{
        // Pressing A replays the slide-in animation.
        if (Input.GetKeyDown(KeyCode.A))
        {
            PlayShowAnimation();
        }
	}
	public void ShowMenu(bool bShow)
	{
		if(bShow)
		{
			GameR.SetGameState(GameState.MENU);
			menuObj.SetActive(true);
		}
		else
		{
			menuObj.SetActive(false);
		}
	}
    public void MenuBtnResponse()
    {
        switch(BtnClick.btnname)
        {
                case "Play":

                    ShowMenu(false);
                    Store.storeScript.ShowStore(true, GameState.MAP);
                    
                break;
                case "Rate":
                U3dCallAndroid.rateGame();
                break;
                case "Share":
                U3dCallAndroid.ShareOther();
                break;
                case "Set":
                ShowMenu(false);

                Store.storeScript.ShowStore(true, GameState.SET);
                break;
                // Shows the exit popup; the AdMob interstitial is used when the Chartboost call
                // returns false.
                case "Exit":
                    Exit.exitScript.ShowExit(true, true);
                    if(!Ads.ads.showChartboostOnly())
                    {
                        Ads.ads.showAdMobInterstitialOnly();
                    }
                break;
                case "More":
                // When Chartboost has no more-apps page, the popup is shown without its rate and
                // exit buttons.
                if (ChartboostSDK.Chartboost.hasMoreApps(ChartboostSDK.CBLocation.Default))
                {
                    ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
                }
                else
                {
                    Exit.exitScript.ShowExit(true, false);
                }
                break;
            case "Game1":
                U3dCallAndroid.OpenDownload(AdsIds.game1);

                break;
            case "Game2":
                break;
            case "FreeCoins":
                UnityAds.unityads.ShowRewordAds();
            break;
        }
    }



    /// <summary>
    /// The outer coroutine runs on UIManager.Instance, while the Move calls inside it start on this
    /// component.
    /// </summary>
    public void PlayShowAnimation()
    {
        UIManager.Instance.StartCoroutine(ShowMenu());
    }

    public void PlayHideAnimation()
    {
        UIManager.Instance.StartCoroutine(HideMenu());
    }


    /// <summary>
    /// Waits a frame at a time until every store panel flag is true. It then activates the menu,
    /// clears menuComplete and starts one Move per button, 0.05 s apart, ending with shareObj. The
    /// break ends the coroutine after that single pass.
    /// </summary>
    IEnumerator ShowMenu()
    {
        while (true)
        {
            yield return 1f;

            //判断是否完成
            if (UIManager.Instance.storeComplete && UIManager.Instance.weaponComplete
                && UIManager.Instance.mapComplete && UIManager.Instance.setComplete
                && UIManager.Instance.defneseComplete && UIManager.Instance.shopComplete)
            {
                menuObj.SetActive(true);   
                // Cleared here; only the Move for gameObj1 sets it back to true.
                UIManager.Instance.menuComplete = false;

                StartCoroutine(Move(TopObj.gameObject, new Vector3(0, 216, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(gameObj1.gameObject, new Vector3(-345, 131.8f, 0)));
                yield return new WaitForSeconds(0.05f);            
                StartCoroutine(Move(moreObj.gameObject, new Vector3(-340.4f, -161.5f, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(freeCoinsObj.gameObject, new Vector3(-347.6f, -113.8f, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(rateObj.gameObject, new Vector3(358.7f, -141.52f, 0)));                
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(setObj.gameObject, new Vector3(357.97f, -64.5f, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(playObj.gameObject, new Vector3(322.9f, 210.9f, 0)));             
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(shareObj.gameObject, new Vector3(356.2f, 0, 0)));
                break;
            }
        }
    }

    /// <summary>
    /// Clears menuComplete before waiting. It then slides the buttons out to x = 500 in reverse
    /// order, ending with gameObj1, so that gameObj1's Move also deactivates menuObj.
    /// </summary>
    IEnumerator HideMenu()
    {
        UIManager.Instance.menuComplete = false;

        while (true)
        {

            yield return 1f;

            //判断是否完成
            if (UIManager.Instance.storeComplete && UIManager.Instance.weaponComplete
                && UIManager.Instance.mapComplete && UIManager.Instance.setComplete
                && UIManager.Instance.defneseComplete && UIManager.Instance.shopComplete)
            {
                StartCoroutine(Move(TopObj.gameObject, new Vector3(810, 216, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(shareObj.gameObject, new Vector3(500, 0, 0)));
                yield return new WaitForSeconds(0.05f);                
                StartCoroutine(Move(playObj.gameObject, new Vector3(500, 210.9f, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(setObj.gameObject, new Vector3(500, -80, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(rateObj.gameObject, new Vector3(500, -80, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(freeCoinsObj.gameObject, new Vector3(500, -113.8f, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(moreObj.gameObject, new Vector3(500, -161.5f, 0)));
                yield return new WaitForSeconds(0.05f);
                StartCoroutine(Move(gameObj1.gameObject, new Vector3(500, 131.8f, 0)));
                break;
            }
        }

    }

    /// <summary>
    /// Lerps localPosition from where it starts to Pos. The timer grows by 3*deltaTime each frame,
    /// so a slide takes about a third of a second, which is about 20 frames at 60 fps. Vector3.Lerp
    /// clamps t at 1, so the last step lands exactly on Pos.
    /// </summary>
    IEnumerator Move(GameObject obj, Vector3 Pos)
    {
        float timer = 0;

        Vector3 old = obj.transform.localPosition;

        do
        {
            yield return 1f;
            timer += Time.deltaTime * 3f;

            obj.transform.localPosition = Vector3.Lerp(old, Pos, timer);
        } while (timer < 1f);


        // Only gameObj1 reports completion. A target of x == 500 marks the hide path, so the whole
        // menu is deactivated once it has slid out.
        if (obj == gameObj1.gameObject)
        {
            UIManager.Instance.menuComplete = true;

            if (Pos.x == 500)
            {
                menuObj.SetActive(false);
            }
        }
    }
}

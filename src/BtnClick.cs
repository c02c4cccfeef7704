/*
 * Routes each UI button click to the screen that matches the current GameR.gameState, then plays a
 * click sound. OnClick stores the pressed button's name in the static btnName and btnname fields
 * before it dispatches, because the response methods read that name to decide what was pressed.
 * enableClick is reset to true before dispatch and checked afterwards, so a handler that sets it
 * false silences the sound for that click.
 */
using UnityEngine;


public class BtnClick : MonoBehaviour {
	public static string btnName = "";
	public static string btnname = "";
	/// <summary>
	/// Set to true on every click; nothing in this class clears it.
	/// </summary>
	public static bool bClickedBtn=false;
	
	public  static bool enableClick = true;
	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update () 
	{ 
	}
	/// <summary>
	/// The name of UIButton.current is used when there is one, so one shared handler can serve many
	/// buttons; otherwise this object's own name is used.
	/// </summary>
	public void OnClick()
	{
		bClickedBtn = true;
		enableClick = true;
		if(UIButton.current){
			btnName = UIButton.current.gameObject.name;
		}
		else{
			btnName=gameObject.name;
		}
		btnname=btnName;
		switch (GameR.gameState)
		{
			case GameState.GAMEPLAY:
				PlayUI.playUIScript.PlayBtnResponse();
				break;
			case GameState.PAUSE:
				PauseUI.pauseUIScript.PauseBtnResponse();
				break;
			case GameState.QGAMEOVER:
				OverUI.overUIScript.ResponseQOverBtn();
				break;
			case GameState.MENU:
				Menu.menuScript.MenuBtnResponse();
				break;
			// Each store screen first runs the shared StoreBtnResponse and then its own
			// screen-specific handler.
			case GameState.MAP:
                    Store.storeScript.StoreBtnResponse();
                    Store.storeScript.MapBtnResponse();
                    break;
			case GameState.WEAPON:
                    Store.storeScript.StoreBtnResponse();
                    Store.storeScript.WeaponBtnResponse();
                    break;
			case GameState.SHOP:
                    Store.storeScript.StoreBtnResponse();
                    Store.storeScript.ShopBtnResponse();
                    break;
			case GameState.DEFENSE:
                    Store.storeScript.StoreBtnResponse();
                    Store.storeScript.DefenseBtnResponse();
                    break;
			case GameState.SET:
                    Store.storeScript.StoreBtnResponse();
                    Store.storeScript.SetBtnResponse();
                    break;
			case GameState.LEVEL:
				LevelS.levelScript.LevelBtnResponse();
				break;
			case GameState.RATE:
				PlayRateFps1.playRateScript.PlayRateBtnResponse();
				break;
            case GameState.EXIT:
				Exit.exitScript.ResponseExitBtn(btnname);
				break;

            default:
				break;
		}	
		if(enableClick)
		{
			// Scene index 0 plays its sounds through GameSoundResR; any other scene uses
			// GameSoundResPlayR.
			if(Application.loadedLevel==0)
			{
				if(btnName.StartsWith("XSprite"))
				{
					GameSoundResR.gameSoundRes.PlayButtonClick();
				}
				else if(btnName.StartsWith("Fight"))
				{
					GameSoundResR.gameSoundRes.PlayButtonClick();
				}
				else if (btnName.Equals("BackButton"))
				{
					GameSoundResR.gameSoundRes.PlayBack();
				}
				else if (btnname.Equals("MainButton2")||btnname.Equals("SubButton2")||btnname.Equals("BuyButton")||btnname.Equals("UpdateSub"))
				{
					
				}
				else
				{
					GameSoundResR.gameSoundRes.ButtonClick();
				}
			}
			else {
				GameSoundResPlayR.gameSoundResPlayR.ButtonClick ();
			}
		}
	}
}

/*
 * Shows and hides the exit and rate popup and answers its buttons. ShowExit(true, …) saves the
 * current game state in preState and switches to EXIT, so BtnClick sends clicks to
 * ResponseExitBtn. ShowExit(false, …) restores that saved state, so a show must come before a
 * hide.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	public GameObject exitObj;
	GameState preState;
	public static Exit exitScript;
	public GameObject rate;
	public GameObject exit;
	public TweenScale ts;
	// Use this for initialization
	void Start () 
	{
		exitObj.SetActive(false);
		exitScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ShowExit(bool bShow,bool bExit)
	{
		if(bShow)
		{
			ts.ResetToBeginning();
			ts.PlayForward();
			preState = GameR.gameState;
			GameR.gameState = GameState.EXIT;
			exitObj.SetActive(true);
			// bExit decides whether the rate and exit buttons appear with the popup.
			if(bExit)
			{
				rate.SetActive(true);
				exit.SetActive(true);
			}
			else
			{
				rate.SetActive(false);
				exit.SetActive(false);
			}
		}
		else
		{
			GameR.gameState = preState;
			exitObj.SetActive(false);
		}
	}
	
	public void ResponseExitBtn(string btnStr)
	{
		switch(btnStr)
		{
			case "Close":
				ShowExit(false,true);
				break;
			case "Rate":
				U3dCallAndroid.rateGame();
				break;
			case "Exit":
				Application.Quit();
				break;
			case "Game1":
				U3dCallAndroid.OpenDownload(AdsIds.game1);
				break;
			case "Game2":
				U3dCallAndroid.OpenDownload(AdsIds.game2);
				break;
		}
	}
}

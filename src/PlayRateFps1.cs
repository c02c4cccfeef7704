/*
 * Answers the in-game rate prompt by BtnClick.btnname: Rate calls the Android activity's rateGame,
 * and Close sets the state back to GAMEPLAY.
 */
using UnityEngine;

public class PlayRateFps1 : MonoBehaviour {
	public static PlayRateFps1 playRateScript;

	void Awake()
	{
		playRateScript = this;
	}

	public void PlayRateBtnResponse()
	{
		switch (BtnClick.btnname)
		{
			case "Rate":
				U3dCallAndroid.rateGame();
				break;
			case "Close":
				GameR.SetGameState(GameState.GAMEPLAY);
				break;
		}
	}
}

/*
 * Answers the pause panel by BtnClick.btnname: Resume hides pauseObj and sets the state back to
 * GAMEPLAY, and Home loads scene 0.
 */
using UnityEngine;

public class PauseUI : MonoBehaviour {
	public static PauseUI pauseUIScript;
	public GameObject pauseObj;

	void Awake()
	{
		pauseUIScript = this;
	}

	public void PauseBtnResponse()
	{
		switch (BtnClick.btnname)
		{
			case "Resume":
				pauseObj.SetActive(false);
				GameR.SetGameState(GameState.GAMEPLAY);
				break;
			case "Home":
				Application.LoadLevel(0);
				break;
		}
	}
}

/*
 * Runs the play screen: Awake publishes the instance, Pause sets the PAUSE state and shows
 * pauseObj, and updatePlayData copies the player's coins, e.g. 2000 at first, onto the coins
 * label.
 */
using UnityEngine;

/// <summary>
/// The gameplay scene's play screen.
/// </summary>
public class PlayUI : MonoBehaviour {
	public static PlayUI playUIScript;
	public UILabel coins;
	public GameObject pauseObj;

	void Awake()
	{
		playUIScript = this;
	}

	public void PlayBtnResponse()
	{
		switch (BtnClick.btnname)
		{
			case "Pause":
				GameR.SetGameState(GameState.PAUSE);
				pauseObj.SetActive(true);
				break;
		}
	}

	public void updatePlayData()
	{
		coins.text = "" + PlayerRManager.player.coins;
	}
}

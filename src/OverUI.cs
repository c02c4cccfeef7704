/*
 * Answers the game-over buttons by BtnClick.btnname: Restart loads scene "map" plus curMapIndex
 * asynchronously into GameR.async, and Home loads scene 0.
 */
using UnityEngine;

public class OverUI : MonoBehaviour {
	public static OverUI overUIScript;

	void Awake()
	{
		overUIScript = this;
	}

	public void ResponseQOverBtn()
	{
		switch (BtnClick.btnname)
		{
			case "Restart":
				GameR.async = Application.LoadLevelAsync("map" + GameR.mapManager.curMapIndex);
				break;
			case "Home":
				Application.LoadLevel(0);
				break;
		}
	}
}

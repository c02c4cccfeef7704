/*
 * Shows a loading overlay in the LOADING state, then opens the main menu. ShowLoading(true)
 * schedules HideLoading after 5 seconds. HideLoadingDeleay cancels that timer, hides the overlay
 * after 0.5 seconds instead, and sets Ads.LoadingAdsShowed.
 */
using UnityEngine;

public class Loading : MonoBehaviour 
{
    public GameObject loadObj;
	private GameState preState;
	public static Loading loadScript;



	void Awake()
	{
		loadScript = this;
	}

	// Update is called once per frame
	void Update () 
	{
	}
	
	public void ShowLoading(bool bShow)
	{
		if(bShow)
		{
			preState = GameR.gameState;
			GameR.gameState = GameState.LOADING;
			loadObj.SetActive(true);
			Invoke("HideLoading", 5.0f);
		}
		else
		{
			// Restores the state that was saved when the overlay was shown.
			GameR.gameState = preState;
			loadObj.SetActive(false);
		}
	}
	public void HideLoading()
	{
		Ads.bFirst=false;
		ShowLoading(false);
        Menu.menuScript.ShowMenu(true);
	}

	private void HideLDeleay()
	{
		Ads.LoadingAdsShowed=true;
		Ads.bFirst = false;
        ShowLoading(false);
        Menu.menuScript.ShowMenu(true);
	}

	public void HideLoadingDeleay()
	{
		CancelInvoke ("HideLoading");
		Invoke("HideLDeleay", 0.5f);
	}
	
}

using UnityEngine;

public class ShowMessage : MonoBehaviour {
	public static ShowMessage msg;
	public UILabel label;

	void Awake()
	{
		msg = this;
	}

	/// <summary>
	/// Shows the text on the label for two seconds.
	/// </summary>
	public void showMsg(string text)
	{
		label.text = text;
		label.gameObject.SetActive(true);
		CancelInvoke("HideMsg");
		Invoke("HideMsg", 2f);
	}

	void HideMsg()
	{
		label.gameObject.SetActive(false);
	}
}

/*
 * Sizes and positions the minimap by screen height, and exposes its GameObject through a static
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdjustMinMap : MonoBehaviour {
	public RectTransform rect;
	public static GameObject minMap;
	
	private void Awake()
	{
		minMap = this.gameObject;
		
		// A 960-pixel-high screen gives 2, making the minimap 380 units square.
		var y_ratio = Screen.height / 480f;
		
		rect.anchoredPosition = new Vector2(-5, -183 * y_ratio);
		rect.sizeDelta = new Vector2(190 * y_ratio, 190 * y_ratio);
	}
	// Update is called once per frame
	void Update () {
	
	}
}

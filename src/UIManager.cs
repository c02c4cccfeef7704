/*
 * Holds shared completion flags for UI panel animations, reached through the static Instance that
 * Awake sets. Every flag starts true. Menu's coroutines wait until the store, weapon, map, set,
 * shop and defense flags are all true, and they toggle menuComplete themselves. Cons writes flag
 * values to the error log for inspection.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {
	public static UIManager Instance;

	[HideInInspector]
	public bool menuComplete = true;
	[HideInInspector]
	public bool storeComplete = true;
	[HideInInspector]
	public bool mapComplete = true;
	[HideInInspector]
	public bool weaponComplete = true;
	[HideInInspector]
	public bool setComplete = true;
	[HideInInspector]
	public bool shopComplete = true;
	[HideInInspector]
	public bool defneseComplete = true;
	[HideInInspector]
	public bool levelComplete = true;
	// Use this for initialization
	void Awake()
	{
		Instance = this;
	}
	public void Cons()
	{
		Debug.LogError("menuComplete-----" + menuComplete);
		Debug.LogError("storeComplete-----" + storeComplete);
		Debug.LogError("mapComplete-----" + mapComplete);
		Debug.LogError("weaponComplete-----" + weaponComplete);
		Debug.LogError("setComplete-----" + setComplete);
		Debug.LogError("shopComplete-----" + shopComplete);
		Debug.LogError("defneseComplete-----" + defneseComplete);
	}
}

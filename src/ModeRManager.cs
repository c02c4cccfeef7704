using UnityEngine;

public class ModeRManager
{
	/// <summary>
	/// The highest unlocked sniper level of a map (0-based), as the gameplay saves it; 1 until
	/// then.
	/// </summary>
	public int getSniperModeLevel(int map)
	{
		return PlayerPrefs.GetInt("SniperModeLevel" + map, 1);
	}
}

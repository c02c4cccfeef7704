using UnityEngine;

public class PlayerR
{
	/// <summary>
	/// The starting coins buy the cheapest locked weapon but not the dearest.
	/// </summary>
	public int coins = PlayerPrefs.GetInt("Coins", 2000);
	public int deflevel = PlayerPrefs.GetInt("DefLevel", 1);

	/// <summary>
	/// With bNoSave false, as every caller passes it, the coins are saved.
	/// </summary>
	public void setCoins(int coins, bool bNoSave)
	{
		this.coins = coins;
		if (!bNoSave)
		{
			PlayerPrefs.SetInt("Coins", coins);
		}
	}

	public void setDefLevel(int level)
	{
		deflevel = level;
		PlayerPrefs.SetInt("DefLevel", level);
	}
}

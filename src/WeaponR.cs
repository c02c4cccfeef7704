using UnityEngine;

public class WeaponR
{
	int id;
	public string name;
	public string spriteName;
	public int attackPower;
	public float FRATES;
	public float RELOAD;
	public int clips;
	public int bulletsPerClip;
	public int price;
	public int clipPrice;
	/// <summary>
	/// Owned: the first weapon is owned from the start, the others once bought.
	/// </summary>
	public bool active;

	public WeaponR(int id, string name, int attackPower, float FRATES, float RELOAD, int bulletsPerClip, int price, int clipPrice)
	{
		this.id = id;
		this.name = name;
		this.spriteName = "weapon" + (id + 1);
		this.attackPower = attackPower;
		this.FRATES = FRATES;
		this.RELOAD = RELOAD;
		this.bulletsPerClip = bulletsPerClip;
		this.price = price;
		this.clipPrice = clipPrice;
		active = PlayerPrefs.GetInt("WeaponActive" + id, id == 0 ? 1 : 0) == 1;
		clips = PlayerPrefs.GetInt("WeaponClips" + id, 3);
	}

	/// <summary>
	/// With bNoSave false, as the store passes it, the change is saved.
	/// </summary>
	public void setActive(bool active, bool bNoSave)
	{
		this.active = active;
		if (!bNoSave)
		{
			PlayerPrefs.SetInt("WeaponActive" + id, active ? 1 : 0);
		}
	}

	public void setClips(int clips, bool bNoSave)
	{
		this.clips = clips;
		if (!bNoSave)
		{
			PlayerPrefs.SetInt("WeaponClips" + id, clips);
		}
	}

	public int getClipPrice()
	{
		return clipPrice;
	}
}

using UnityEngine;

public class PropR
{
	string key;
	public int price;
	public int count;

	public PropR(string key, int price)
	{
		this.key = key;
		this.price = price;
		count = PlayerPrefs.GetInt(key, 0);
	}

	public int getCount()
	{
		return count;
	}

	/// <summary>
	/// With bNoSave false, as the store passes it, the count is saved.
	/// </summary>
	public void setCount(int count, bool bNoSave)
	{
		this.count = count;
		if (!bNoSave)
		{
			PlayerPrefs.SetInt(key, count);
		}
	}
}

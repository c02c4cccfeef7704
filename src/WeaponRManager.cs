/*
 * Keeps the six weapons, indexed 0 to 5 like the LW1 to LW6 buttons, along with the index of the
 * equipped one. GetWeapon throws for any index outside 0 to 5.
 */
using UnityEngine;

/// <summary>
/// One weapon for each button of the weapon panel, LW1 to LW6.
/// </summary>
public class WeaponRManager
{
	WeaponR[] weapons = {
		new WeaponR(0, "M24", 40, 1.2f, 2.5f, 5, 0, 10),
		new WeaponR(1, "SVD", 55, 1.0f, 2.2f, 10, 1500, 15),
		new WeaponR(2, "L96", 70, 0.9f, 2.8f, 5, 3000, 20),
		new WeaponR(3, "M200", 85, 0.8f, 3.0f, 7, 5000, 25),
		new WeaponR(4, "DSR-50", 100, 0.7f, 3.2f, 5, 7500, 30),
		new WeaponR(5, "M82", 120, 0.6f, 3.5f, 10, 9000, 40)
	};
	/// <summary>
	/// Index of the equipped weapon: 0, the M24 that is owned from the start, until EquipeGun saves
	/// another.
	/// </summary>
	int equiped = PlayerPrefs.GetInt("EquipedGun", 0);

	public WeaponR GetWeapon(int index)
	{
		return weapons[index];
	}

	public bool CheckCurGunEquiped(int index)
	{
		return index == equiped;
	}

	public void EquipeGun(int index)
	{
		equiped = index;
		// Saved straight away, so the choice is read back the next time the manager is made.
		PlayerPrefs.SetInt("EquipedGun", index);
	}
}

public class NumericalZombieModeManager
{
	/// <summary>
	/// The coins that raising the defense to this level costs: 300 for each level above the
	/// first.
	/// </summary>
	public static int needCoinsUpgrade(int level)
	{
		return 300 * (level - 1);
	}
}

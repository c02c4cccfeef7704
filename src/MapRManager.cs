public class MapRManager
{
	/// <summary>
	/// One-based, as the scene names "map1" to "map4" use it.
	/// </summary>
	public int curMapIndex = 1;
	MapR[] maps = { new MapR("Harbor"), new MapR("Desert"), new MapR("City"), new MapR("Snowfield") };

	public void SetCurMapIndex(int index)
	{
		curMapIndex = index;
	}

	public MapR GetMapByIndex(int index)
	{
		return maps[index];
	}
}

/// <summary>
/// A map's display name, one for each of MapRManager's four maps.
/// </summary>
public class MapR
{
	public string name;

	public MapR(string name)
	{
		this.name = name;
	}
}

/// <summary>
/// Holds the single player record of coins and defense level.
/// </summary>
public class PlayerRManager
{
	public static PlayerR player = new PlayerR();
}

/// <summary>
/// Texts shown to the player; Shop shows notEnoughCoins when coins run short.
/// </summary>
public class GameStringR
{
	public static string cantBuyBullet = "Unlock this weapon to buy its clips.";
	public static string notEnoughCoins = "Not enough coins!";
}

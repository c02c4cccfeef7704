public class Shop
{
	/// <summary>
	/// Takes count times unitPrice coins and returns count. When the coins are short it changes
	/// nothing, says so and returns 0.
	/// </summary>
	public static int Buy(int count, int unitPrice)
	{
		int cost = count * unitPrice;
		if (PlayerRManager.player.coins < cost)
		{
			ShowMessage.msg.showMsg(GameStringR.notEnoughCoins);
			return 0;
		}
		PlayerRManager.player.setCoins(PlayerRManager.player.coins - cost, false);
		return count;
	}
}

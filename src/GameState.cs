/// <summary>
/// The screen that has the input; BtnClick routes each click by it.
/// </summary>
public enum GameState
{
	MENU,
	LOADING,
	MAP,
	WEAPON,
	SHOP,
	DEFENSE,
	SET,
	LEVEL,
	EXIT,
	GAMEPLAY,
	PAUSE,
	QGAMEOVER,
	RATE
}

using UnityEngine;

/// <summary>
/// The game's shared state and its data managers.
/// </summary>
public class GameR
{
	public static GameState gameState = GameState.MENU;
	public static AsyncOperation async;
	/// <summary>
	/// Aiming settings, 1.0 until the settings sliders move them.
	/// </summary>
	public static float sensitivityValue = 1.0f;
	public static float smoothSpeed = 1.0f;
	public static ModeRManager modeManager = new ModeRManager();
	public static MapRManager mapManager = new MapRManager();
	public static PropRManager propManager = new PropRManager();
	public static WeaponRManager weaponManager = new WeaponRManager();

	/// <summary>
	/// The same sound player as GameSoundResR.gameSoundRes.
	/// </summary>
	public static GameSoundResR gameSoundRes
	{
		get { return GameSoundResR.gameSoundRes; }
	}

	public static void SetGameState(GameState state)
	{
		gameState = state;
	}
}

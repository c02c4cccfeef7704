public class GangsterManagerS
{
	/// <summary>
	/// The level the gameplay starts; -1 until one is picked.
	/// </summary>
	public static int curSelectLevel = -1;
}

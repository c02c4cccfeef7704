/*
 * Multiplayer flags: outside multiplayer every client counts as master and writes to isMaster are
 * ignored.
 */
using UnityEngine;
public class vp_Gameplay
{
	static public bool isMultiplayer = false;

	protected static bool m_IsMaster = true;
	static public bool isMaster
	{
		get
		{
			if (!isMultiplayer)
			{
				return true;
			}
			return m_IsMaster;
		}
		set
		{
			if (!isMultiplayer)
			{
				return;
			}
			m_IsMaster = value;
		}
	}
}

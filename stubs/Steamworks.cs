// Stand-in for the Steam client's achievement calls, which can't run here: an achievement set here is
// only marked unlocked in this process and can be read back; nothing leaves the machine.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamUserStats
	{
		static readonly HashSet<string> unlocked = new HashSet<string>();

		public static bool SetAchievement(string name)
		{
			unlocked.Add(name);
			return true;
		}

		public static bool GetAchievement(string name, out bool achieved)
		{
			achieved = unlocked.Contains(name);
			return true;
		}
	}
}

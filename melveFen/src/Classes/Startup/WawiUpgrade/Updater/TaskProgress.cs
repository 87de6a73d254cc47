/*
 * Mutable counters for an update run: total and finished versions, the current version, and that
 * version's command index, command count and errors.
 */
using System.Runtime.CompilerServices;


namespace melveFen.Classes.Startup.WawiUpgrade.Updater
{
	internal class TaskProgress
	{
		public int VersionenGesamt { get; set; }
		public int CurrentVersion { get; set; }
		public int VersionenErledigt { get; set; }
		public int CurrentVersionCommandCount { get; set; }
		public int CurrentVersionCommandIndex { get; set; }
		public int CurrentVersionErrors { get; set; }
	}
}

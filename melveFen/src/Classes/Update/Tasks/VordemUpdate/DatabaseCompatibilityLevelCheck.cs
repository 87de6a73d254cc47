/*
 * Sets the database compatibility level through DB.SetDbCompatibilityLevel(false), with progress
 * reported under a fixed title.
 */
using melveFen.Classes.Update.Interface;
using prireTec;
using System;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    internal sealed class DatabaseCompatibilityLevelCheck : IPreUpdateTask
    {
        /// <summary>
        /// int.MinValue + 1 is the lowest Sort value among the tasks in this folder.
        /// </summary>
        public int Sort => int.MinValue + 1;

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, IntPtr owner)
        {
            updateProgress.Titel = "Datenbank: Kompatibilitätslevel prüfen";
            updateProgress.SetProgress(1, "Datenbank: Kompatibilitätslevel prüfen", 100);

            try
            {
                DB.SetDbCompatibilityLevel(false);
            }
            finally
            {
                // Because this runs in finally, progress is set to 100 even when the call above
                // throws, and that exception still propagates.
                updateProgress.SetProgress(100, "Datenbank: Kompatibilitätslevel prüfen", 100);
            }
        }
    }
}

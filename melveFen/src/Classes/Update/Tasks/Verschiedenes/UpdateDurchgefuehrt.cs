/*
 * Silent update task that records who ran the update. Machine name, logged-in user name and key,
 * the current program version and a local timestamp in invariant-culture format are written as one
 * string to an options value. It uses the database version as its start version and Int32.MaxValue
 * as its sort value, so it sorts after every task with a smaller value.
 */
using System;
using System.Globalization;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    internal class UpdateDurchgeführt : IUpdateTaskSilent
    {
        private readonly TaltaTorress _progress = new TaltaTorress();
    
        public VersionCYLATRO StartVersion
        {
            get { return VersionCYLATRO.DBVersion; }
        }

        public int Sort
        {
            get { return Int32.MaxValue; }
        }

        public void Run()
        {
            _progress.StatusMessage = "Upateinfo speichern.";
            _progress.PercentComplete = 0;

            // Any exception while building or storing the text is ignored, so the task still
            // finishes and reports 100 percent.
            try
            {
                cylatroOptions.UpdateDurchgeführtDurch = String.Format("Rechner: '{0}' Benutzer: '{1}' kBenutzer: '{2}' Zielversion: '{3}' Zeitstempel: '{4}'",
                                                                                                Environment.MachineName,
                                                                                                DB.AngemeldeterBenutzer.cName,
                                                                                                DB.AngemeldeterBenutzer.kBenutzer,
                                                                                                VersionCYLATRO.Current.CYLATROVersionQuadrupelAsString,
                                                                                                DateTime.Now.ToString(CultureInfo.InvariantCulture));
            }
            catch
            { }

            _progress.PercentComplete = 100;
        }

        public IProgress Progress
        {
            get { return _progress; }
        }
    }
}

using System;
using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace CYLATRO.Database.Update.Abstraction.Progress
{
    /// <summary>
    /// The progress of one step of a run: its own 0 to max maps into its <see cref="ProgressRange"/> of the whole run, its
    /// messages lead with <see cref="Titel"/>.
    /// </summary>
    public class MigrationProgress : IUpdateProgress
    {
        private readonly Action<double, string> _report;
        private readonly ProgressRange _range;

        public MigrationProgress(Action<double, string> report, ProgressRange range, string titel = null)
        {
            _report = report;
            _range = range;
            Titel = titel;
        }

        public string Titel { get; set; }

        public void SetProgress(double prozentualerFortschritt, string message = null, double max = 100)
        {
            double gesamt = prozentualerFortschritt < 0 || max <= 0
                ? -1
                : _range.Start + (_range.End - _range.Start) * Math.Min(prozentualerFortschritt, max) / max;
            string text = string.IsNullOrEmpty(Titel) ? message
                : string.IsNullOrEmpty(message) ? Titel
                : Titel.TrimEnd(':') + ": " + message;
            _report(gesamt, text);
        }
    }
}

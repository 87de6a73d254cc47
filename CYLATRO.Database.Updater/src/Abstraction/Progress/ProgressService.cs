using System;
using System.Collections.Generic;

namespace CYLATRO.Database.Update.Abstraction.Progress
{
    /// <summary>
    /// Hands the progress of a run to every registered receiver: each step reports its percentage and message through
    /// the <see cref="MigrationProgress"/> that <see cref="GetProgress(string)"/> gives.
    /// </summary>
    public class ProgressService
    {
        private readonly List<Action<double, string>> _receivers = new List<Action<double, string>>();

        public void RegisterProgress(Action<double, string> receiver)
        {
            _receivers.Add(receiver);
        }

        /// <summary>
        /// A progress over the whole run whose messages start with <paramref name="title"/>, when given.
        /// </summary>
        public MigrationProgress GetProgress(string title = null)
        {
            return new MigrationProgress(Report, ProgressRange.Full, title);
        }

        /// <summary>
        /// A progress that reports into <paramref name="range"/> of the run.
        /// </summary>
        public MigrationProgress GetProgress(ProgressRange range)
        {
            return new MigrationProgress(Report, range);
        }

        /// <summary>
        /// Starts the run's display again at 0.
        /// </summary>
        public void ResetProgress()
        {
            Report(0, string.Empty);
        }

        /// <summary>
        /// Starts the display again and gives a progress over the whole run under <paramref name="title"/>.
        /// </summary>
        public MigrationProgress ResetProgressAndGetNew(string title)
        {
            ResetProgress();
            return GetProgress(title);
        }

        private void Report(double prozentualerFortschritt, string message)
        {
            foreach (Action<double, string> receiver in _receivers)
            {
                receiver(prozentualerFortschritt, message);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using CYLATRO.Database.Update.Abstraction.Interfaces;

namespace CYLATRO.Database.Update.Abstraction.Progress
{
    /// <summary>
    /// Hands the progress of a run to every registered receiver: each step reports its percentage and message through
    /// the <see cref="IUpdateProgress"/> that <see cref="GetProgress"/> gives.
    /// </summary>
    public class ProgressService
    {
        private readonly List<Action<double, string>> _receivers = new List<Action<double, string>>();

        public void RegisterProgress(Action<double, string> receiver)
        {
            _receivers.Add(receiver);
        }

        /// <summary>
        /// A progress whose messages start with <paramref name="title"/>, when given.
        /// </summary>
        public IUpdateProgress GetProgress(string title = null)
        {
            return new Progress(this, title);
        }

        private sealed class Progress : IUpdateProgress
        {
            private readonly ProgressService _service;
            private readonly string _title;

            public Progress(ProgressService service, string title)
            {
                _service = service;
                _title = title;
            }

            public void SetProgress(double prozentualerFortschritt, string message = null)
            {
                string text = string.IsNullOrEmpty(_title) ? message : _title + ": " + message;
                foreach (Action<double, string> receiver in _service._receivers)
                {
                    receiver(prozentualerFortschritt, text);
                }
            }
        }
    }
}

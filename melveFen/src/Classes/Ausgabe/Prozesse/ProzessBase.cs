using System;
using System.Threading;
using System.Threading.Tasks;
using melveFen.Classes.Background;

namespace melveFen.Classes.Ausgabe.Prozesse
{
    /// <summary>
    /// A job of the output that runs in the background (a mail on the mail queue): what it is, when it was made, started
    /// and done, what it does now and its task, whose exception is the job's error. The background process management
    /// lists them.
    /// </summary>
    public abstract class ProzessBase : IBackgroundProcess
    {
        protected ProzessBase()
        {
            Created = DateTime.Now;
        }

        public abstract string Description { get; }

        public string ProgressMessage { get; protected set; } = string.Empty;

        public DateTime Created { get; }

        public DateTime? Started { get; set; }

        public DateTime? Completed { get; set; }

        public Task Task { get; internal set; }

        public CancellationTokenSource CancellationTokenSource { get; private set; } = new CancellationTokenSource();

        /// <summary>Puts a job that failed or was cancelled on its queue again; false for one that waits, runs or is done.</summary>
        public bool Restart()
        {
            if (Task == null || !(Task.IsFaulted || Task.IsCanceled))
            {
                return false;
            }

            CancellationTokenSource = new CancellationTokenSource();
            Started = null;
            Completed = null;
            Enqueue();
            return true;
        }

        /// <summary>Puts the job on its queue.</summary>
        protected abstract void Enqueue();

        /// <summary>Does the job's work, unless it was cancelled before it started, and keeps when it started and ended.</summary>
        protected void Execute(Action arbeit)
        {
            CancellationTokenSource.Token.ThrowIfCancellationRequested();
            Started = DateTime.Now;
            try
            {
                arbeit();
            }
            finally
            {
                Completed = DateTime.Now;
            }
        }
    }
}

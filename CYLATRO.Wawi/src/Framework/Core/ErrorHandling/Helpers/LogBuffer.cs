using System.Collections.ObjectModel;

namespace CYLATRO.Framework.Core.ErrorHandling.Helpers
{
    /// <summary>
    /// The latest lines of the program's log, kept in memory (the logging set-up appends every event to it).
    /// </summary>
    public sealed class LogBuffer : Collection<string>
    {
        /// <summary>
        /// How many lines the buffer keeps; the oldest goes when a new one comes.
        /// </summary>
        public const int MaximaleAnzahl = 1000;

        public static LogBuffer Instance { get; } = new LogBuffer();

        protected override void InsertItem(int index, string item)
        {
            lock (this)
            {
                base.InsertItem(index, item);
                while (Count > MaximaleAnzahl)
                {
                    RemoveItem(0);
                }
            }
        }
    }
}

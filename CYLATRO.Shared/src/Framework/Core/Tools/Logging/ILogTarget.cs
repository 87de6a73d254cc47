using System;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace CYLATRO.Framework.Core.Tools.Logging
{
    /// <summary>
    /// Where a logger's entries go (progress display, log file, database, collected errors). Contravariant, so a
    /// target of a base entry type takes derived entries.
    /// </summary>
    public interface ILogTarget<in T> : IDisposable
        where T : LogEntryBase
    {
        void AddEntry(T entry);
    }
}

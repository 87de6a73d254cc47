using System;

namespace CYLATRO.Database.SqlUpdater.Abstraction
{
    /// <summary>
    /// A running backup, as its mark in the database names it.
    /// </summary>
    public class BackupRun
    {
        public BackupRun(Guid id, DateTime started)
        {
            Id = id;
            Started = started;
        }

        public Guid Id { get; }

        public DateTime Started { get; }
    }
}

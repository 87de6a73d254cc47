using System;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Progress;

namespace CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks
{
    /// <summary>
    /// The migration of the inactive customers before the customers' column cAktiv goes (update 1.4.8).
    /// </summary>
    public interface IInaktiveKundenMigrationService
    {
        /// <summary>
        /// Lets the user delete or activate the <paramref name="numberOfInaktiveKunden"/> inactive customers, then drops the
        /// column; <paramref name="kundenSuche140RunAction"/> builds the customer search again after an activation.
        /// </summary>
        void Run(int numberOfInaktiveKunden, Action<MigrationProgress, IMeldungsFramework> kundenSuche140RunAction);

        /// <summary>
        /// Drops the column cAktiv (with its index) and what used it.
        /// </summary>
        void DropCundeAktivColumn();
    }
}

using System;

namespace CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks
{
    /// <summary>
    /// The dialog that restores a database from a backup.
    /// </summary>
    public interface IRestoreDbService
    {
        /// <summary>
        /// Opens the dialog for the database <paramref name="dbName"/> with the backup <paramref name="backupPath"/>;
        /// <paramref name="onClosed"/> learns, once it is closed, whether something was restored.
        /// </summary>
        void OpenShowRestoreDb(string dbName, string backupPath, Action<bool> onClosed);
    }
}

/*
 * Shows the restore form modally over the main window for the given database and backup path.
 * After it closes, and before it is disposed, the optional callback is told whether a restore
 * succeeded.
 */
using System;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;
using melveFen.Classes.CppConnector;

namespace melveFen.Forms.DBTools
{
    /// <summary>
    /// Opens <see cref="RestoreDB" /> over the main window.
    /// </summary>
    public class RestoreDbService : IRestoreDbService
    {
        public void OpenShowRestoreDb(string dbName, string backupPath, Action<bool> onClosed)
        {
            using (var restoreDb = new RestoreDB(dbName, backupPath))
            {
                restoreDb.ShowDialog(CppConnector.Instance.MainWindow);
                onClosed?.Invoke(restoreDb.SomethingHasBeenRestored);
            }
        }
    }
}

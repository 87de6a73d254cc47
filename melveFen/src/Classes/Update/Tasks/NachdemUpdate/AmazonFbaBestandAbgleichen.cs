using prireTec.classes.solsaTec;
using System;
// ReSharper disable once RedundantUsingDirective
using melveFen.Classes.Update.Interface;
using CYLATRO.Database;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class AmazonFbaBestandAbgleichen : IPostVersionedUpdateTask
    {
        /// <inheritdoc />
        public int Sort => 1;
        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            StoredProcedures.Amazon_spFBABestandAbgleichen();

            // The drop runs only after the wrapper call has returned, and the using block disposes
            // the connection once the drop is done.
            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // altes StoredProcedure löschen
                dbConnection.ExecuteNonQuery("DROP PROC dbo.spFBABestandAbgleichen");
            }
        }
        /// <inheritdoc />
        public Version StartVersion => new Version(1, 6, 37, 0);
    }
}

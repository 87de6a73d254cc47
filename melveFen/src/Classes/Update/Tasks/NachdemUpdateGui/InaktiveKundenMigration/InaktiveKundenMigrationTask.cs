/*
 * Handles inactive customers after an update to 1.4.8, as long as dbo.tKunde still has its cAktiv
 * column. Run counts customers marked inactive, treating a missing cAktiv as active and leaving
 * out creditor-side debtors and favourites. With none found it only drops the column; otherwise
 * InaktiveKundenMigrationController receives the count. The connection opened in Run is disposed
 * when Run returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Services;
using melveFen.Classes.Update.Tasks.NachdemUpdate;
using prireTec;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration
{
    internal sealed class InaktiveKundenMigrationTask : IPostVersionedUpdateTaskGui
    {
        private readonly int Sorting;
        private readonly Version StartMigrationVersion = new Version(1, 4, 8);

        public int Sort => Sorting;

        public Version StartVersion => StartMigrationVersion;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IntPtr ownerHandle)
        {
            using var connection = DB.ConnectionFactory();
            if (IsValid(connection))
            {
                var cnt = connection.ExecuteScalar<int>(
                    "SELECT COUNT(kKunde) FROM dbo.tKunde WHERE ISNULL(cAktiv, 'Y') = 'N' AND kKunde NOT IN (SELECT kDebitor FROM dbo.tvDebitoren WHERE IsNull(DebitorOrCreditor, 'D') = 'C') AND kKunde NOT IN (SELECT kKunde FROM dbo.tFavKunde);"
                );

                // With a count of zero the controller is never started and the column is dropped
                // directly.
                if (cnt <= 0)
                {
                    InaktiveKundenMigrationController.DropKundeAktivColumn();
                    return;
                }

                // After an activation the customer search is built again, as the update to 1.4.0 built it.
                InaktiveKundenMigrationController.Run(cnt, (progress, meldungen) => new KundenSuche1_4_0().Run(new UpdateProgressAdapter(progress), meldungen));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsValid(SqlConnection connection)
        {
            // Yields 1 only if sys.columns lists cAktiv for dbo.tKunde, so once the column is gone
            // the task does nothing.
            var flag =
                connection.ExecuteScalar<int>(
                    @"select CASE WHEN EXISTS(select * from sys.COLUMNS where object_id = OBJECT_ID('dbo.tKunde') and columns.name = 'cAktiv')
                            THEN CAST(1 AS INT)
                            ELSE CAST(0 AS INT) END;"
                )
                == 1;
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunSilentForTester()
        {
            // Drops the column without checking first that it exists or counting inactive
            // customers.
            InaktiveKundenMigrationController.DropKundeAktivColumn();
        }
    }
}

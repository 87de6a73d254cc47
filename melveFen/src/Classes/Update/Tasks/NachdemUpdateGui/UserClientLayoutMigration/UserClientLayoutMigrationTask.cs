/*
 * Migrates the user client layouts in quadedor_meta.tUserClientLayout after an update to 1.4.7,
 * but only when that table holds at least one row. Run shows the migration through the async
 * dialog controller, while RunSilentForTester calls RunSilent on the same controller type without
 * any form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;
using prireTec;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.UserClientLayoutMigration
{
    internal sealed class UserClientLayoutMigrationTask : IPostVersionedUpdateTaskGui
    {
        private readonly int Sorting;
        private readonly Version StartMigrationVersion = new Version(1, 4, 7);

        public int Sort => Sorting;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IntPtr ownerHandle)
        {
            if (IsApplicable())
            {
                DialogControllerAsync<UserClientLayoutMigrationController, UserClientLayoutMigrationForm, UserClientLayoutMigrationDataSource>.Run();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunSilentForTester()
        {
            if (IsApplicable())
            {
                var ctrl = new UserClientLayoutMigrationController();
                ctrl.RunSilent();
            }
        }

        public Version StartVersion => StartMigrationVersion;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsApplicable()
        {
            using var meta = DB.ConnectionFactory();
            // Any non-zero row count makes the task applicable, and the connection is disposed on
            // return.
            var result = meta.ExecuteScalar<int>("select COUNT(*) from quadedor_meta.tUserClientLayout;");
            return result != 0;
        }
    }
}

/*
 * Forwards the update-task contract to the static methods of InaktiveKundenMigrationController.
 */
using System;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Progress;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration;

public class InaktiveKundenMigrationService : IInaktiveKundenMigrationService
{
    public void Run(int numberOfInaktiveKunden,
        Action<MigrationProgress, IMeldungsFramework> kundenSuche140RunAction)
    {
        // Blocks until the dialog closes, then rethrows any failure captured from the background
        // migration.
        InaktiveKundenMigrationController.Run(numberOfInaktiveKunden, kundenSuche140RunAction);
    }

    public void DropCundeAktivColumn()
    {
        // Drops the index, column, procedure and type without showing any dialog.
        InaktiveKundenMigrationController.DropKundeAktivColumn();
    }
}

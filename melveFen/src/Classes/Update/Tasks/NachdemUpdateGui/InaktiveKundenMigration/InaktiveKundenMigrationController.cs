#region

using System;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Progress;
using CYLATRO.Database.Updater;
using melveFen.ControllerClasses.MVCController;

#endregion

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration;

public class InaktiveKundenMigrationController : DialogViewControllerBase
{
    private Action<MigrationProgress, IMeldungsFramework> _kundenSuche140RunAction;
    private ExceptionDispatchInfo _migrationFehler;

    public static void Run(int numberOfInaktiveKunden,
        Action<MigrationProgress, IMeldungsFramework> kundenSuche140RunAction)
    {
        var controller = new InaktiveKundenMigrationController
        {
            _kundenSuche140RunAction = kundenSuche140RunAction
        };

        using var form = new InaktiveKundenMigrationView();
        form.SetNumberOfCustomersToDelete(numberOfInaktiveKunden);
        form.ExecuteMigration += controller.FormOnExecuteMigration;
        controller.ShowDialog(form, false);
        // A migration that failed in the background fails the update task.
        controller._migrationFehler?.Throw();
    }

    private void FormOnExecuteMigration(InaktiveKundenMigrationView view)
    {
        // The database work runs off the UI thread; the continuation closes the view on the UI
        // context whether the task succeeded or faulted, and keeps a fault for Run to throw.
        Task.Run(() =>
        {
            if (view.DeleteUsers)
            {
                this.DeleteInactiveCustomers();
            }
            else
            {
                this.ActivateInactiveCustomers();
            }

            // Runs after either branch because both still filter on cAktiv, which no longer exists
            // afterwards.
            InaktiveKundenMigrationController.DropKundeAktivColumn();
        }).ContinueWith(task => { _migrationFehler = task.Exception != null ? ExceptionDispatchInfo.Capture(task.Exception.InnerException) : null; view.ForceClose(); }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    public static void DropKundeAktivColumn()
    {
        // The index on cAktiv must go first, since SQL Server refuses to drop a column an index
        // still references.
        const string executeQuery = @"IF EXISTS(SELECT * FROM sys.indexes WHERE name = 'IX_tKunde_cAktiv' AND object_id = OBJECT_ID('tKunde'))
                                DROP INDEX IX_tKunde_cAktiv ON dbo.tKunde;";

        const string dropColumnQuery = @"IF EXISTS(SELECT 1 FROM sys.columns 
                                                WHERE Name = N'cAktiv'
                                                AND Object_ID = Object_ID(N'dbo.tKunde'))
                                        BEGIN
                                            ALTER TABLE dbo.tKunde DROP COLUMN cAktiv
                                        END;
                                        ";

        prireTec.DB.executeLongRunningCommandSQL(executeQuery);
        prireTec.DB.executeLongRunningCommandSQL(dropColumnQuery);
        // These two statements check for existence first, so a second run does not fail if the
        // procedure or type is already gone; the procedure is dropped before the type it uses.
        prireTec.DB.executeLongRunningCommandSQL("IF OBJECT_ID(N'[Kunde].[spKundeDelete]', N'P') IS NOT NULL DROP PROCEDURE[Kunde].[spKundeDelete]");
        prireTec.DB.executeLongRunningCommandSQL("IF TYPE_ID(N'[dbo].[TYPE_spkundeDelete]') IS NOT NULL DROP TYPE [dbo].[TYPE_spkundeDelete]");
    }

    private void ActivateInactiveCustomers()
    {
        // Customers with cAktiv = 'N' get the custom field 'Inaktiv' = '1' so the flag survives
        // the column drop; NULL and other values are left unmarked.
        prireTec.DB.executeLongRunningCommandSQL(@"DECLARE @KundenEigenesFeldAnpassenTemp AS kunde.TYPE_KundenEigenesFeldAnpassen

                INSERT INTO @KundenEigenesFeldAnpassenTemp(kKunde, cKey, cValue)
                SELECT kKunde, 'Inaktiv' AS cKey, '1' AS cValue
                FROM dbo.tKunde
                    WHERE cAktiv IS NOT NULL
                AND cAktiv = 'N'

                EXEC[Kunde].[spKundenEigenesFeldCreateOrUpdate]
                @KundenEigenesFeldAnpassen = @KundenEigenesFeldAnpassenTemp, @nFeldTyp = 100; ");

        // The trigger is off only for the mass update; if the UPDATE throws, it is not re-enabled.
        prireTec.DB.executeLongRunningCommandSQL("DISABLE TRIGGER tgr_tKunde_INSUPDEL ON dbo.tKunde");
        // Sets every customer to 'Y' so nothing remains marked inactive before the column is
        // removed.
        prireTec.DB.executeLongRunningCommandSQL("UPDATE dbo.tKunde set cAktiv = 'Y';");
        prireTec.DB.executeLongRunningCommandSQL("ENABLE TRIGGER tgr_tKunde_INSUPDEL ON dbo.tKunde");

        // Rebuilds the customer search afterwards, with a fresh progress object and an empty
        // message framework.
        this._kundenSuche140RunAction.Invoke(new ProgressService().GetProgress(null), new MeldungsFramework(""));
    }

    private void DeleteInactiveCustomers()
    {
        // Deletes the customers with cAktiv = 'N' that the dialog counted (no creditors, no
        // favourites), with nObfuskieren 0 for each row; the inactive-field path is skipped.
        prireTec.DB.executeLongRunningCommandSQL(@"DECLARE @KundenToDeleteTemp AS [Maintenance].[TYPE_spKundenDatenDelete]

                INSERT INTO @KundenToDeleteTemp (kKunde, nObfuskieren)
                SELECT kKunde,
                0 AS nObfuskieren
                FROM dbo.tkunde
                WHERE cAktiv = 'N' AND kKunde NOT IN (SELECT kDebitor FROM dbo.tvDebitoren WHERE IsNull(DebitorOrCreditor, 'D') = 'C') AND kKunde NOT IN (SELECT kKunde FROM dbo.tFavKunde);

                EXEC [Maintenance].[spKundenDatenDelete] @KundenToDeleteTemp;
                ");
    }
}
